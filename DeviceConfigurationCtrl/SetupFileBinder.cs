using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;

namespace DeviceConfigurationCtrl
{
    /// <summary>
    /// Binder for loading setup (.aps) files: a file may name only this assembly's types,
    /// System.Windows.Point and plain values (primitives, strings and their arrays). Any other type
    /// stops the load with a SerializationException before an object of it is made.
    /// </summary>
    public sealed class SetupFileBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            string name = new AssemblyName(assemblyName).Name;
            Type type = null;
            if (name == typeof(DeviceConfiguration).Assembly.GetName().Name)
            {
                type = typeof(DeviceConfiguration).Assembly.GetType(typeName);
            }
            else if (name == typeof(Point).Assembly.GetName().Name && typeName == typeof(Point).FullName)
            {
                type = typeof(Point);
            }
            else if (name == typeof(object).Assembly.GetName().Name)
            {
                Type plain = typeof(object).Assembly.GetType(typeName);
                Type element = plain;
                while (element != null && element.IsArray)
                    element = element.GetElementType();
                if (element != null && (element.IsPrimitive || element == typeof(string)))
                    type = plain;
            }

            if (type == null)
                throw new SerializationException("Not a setup file type: " + typeName);
            return type;
        }
    }
}
