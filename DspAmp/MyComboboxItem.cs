/*
 * Pairs a display text with an arbitrary value and an index for one combo box entry; ToString
 * returns the text, so a list control shows it.
 */
using System;
using System.Windows.Forms;
namespace DspAmp
{
  class MyComboboxItem
  {
    //
    // Поля
    //

    public string Text { get; set; }
    public object Value { get; set; }
    public int Index { get; set; }

    //
    // Конструкторы
    //

    public MyComboboxItem()
    {
      this.Index = -1;
      this.Value = null;
      this.Text = String.Empty;
    }

    /// <summary>
    /// Stores the arguments as given with no checks, so a null text makes ToString return null.
    /// </summary>
    public MyComboboxItem(int ind, object val, string txt)
    {
      this.Index = ind;
      this.Value = val;
      this.Text = txt;
    }

    //
    // Методы
    //

    public override String ToString()
    {
      return this.Text;
    }
  }
}
