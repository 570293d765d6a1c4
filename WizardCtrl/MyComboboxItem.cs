/*
 * Holds one combo box entry: an index, any value and its display text, all set together by the
 * constructor and writable afterwards.
 */
using System;

namespace WizardCtrl
{
  class MyComboboxItem
  {
    public string Text { get; set; }
    public object Value { get; set; }
    public int Index { get; set; }

    public MyComboboxItem(int ind, object val, string txt)
    {
      this.Index = ind;
      this.Value = val;
      this.Text = txt;
    }

    public override String ToString()
    {
      // The combo box shows an item's ToString result.
      return this.Text;
    }
  }
}
