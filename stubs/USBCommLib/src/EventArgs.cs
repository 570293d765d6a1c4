// Stand-in for the USB link to the amplifier (see README, "Stand-ins"): the event types of USBDevice.
using System;

namespace USBCommLib
{
    public delegate void DeviceStatusEventHandler(object sender, DeviceStatusEventArgs e);

    /// <summary>
    /// Attach/detach notification: 0 = device gone, above 0 = device present
    /// </summary>
    public class DeviceStatusEventArgs : EventArgs
    {
        public int StatusCode { get; private set; }

        public DeviceStatusEventArgs(int status_code)
        {
            StatusCode = status_code;
        }
    }

    public class MessageReceivedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Asynchronous device notification; Notification[0] is a Defines.BL_Commands or Defines.Notifications value
    /// </summary>
    public class NewNotificationEventArgs : EventArgs
    {
        public byte[] Notification { get; private set; }

        public NewNotificationEventArgs(byte[] notification)
        {
            Notification = notification;
        }
    }
}
