/*
 * A Windows Forms text box that filters typed characters by flags set on it: digits only, an
 * optional leading minus, one decimal comma with a limited number of places, a digits-and-comma IP
 * form, and upper case. OnKeyPress removes any selection and then passes the key to eventKeyPress,
 * which returns the converted char and sets Handled to drop it; SetFormated sends chars from code
 * through the same filter. OnTextChanged turns a trailing '.' or '*' into ',' and calls
 * myTextChanged, and the OnTextBlock flag stops it from re-entering itself and from reacting to
 * the Set methods. On leave, numeric text with decimal places is reformatted, and a static flag
 * plus the per-box focused field let a read-only box hand focus back to the last editable sibling.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Konfig
{
  // <summary>
  // TextBox - Dedykowane dla Inwentaryzacji
  // </summary>
  public class myTextBox : System.Windows.Forms.TextBox
  {
    /// <summary>
    /// Called from OnTextChanged with a null sender, but not while that handler is already running
    /// or while Set is assigning Text.
    /// </summary>
    public EventHandler myTextChanged;
    //--------------------------------------------

    private bool OnTextBlock = false;
    /// <summary>
    /// Static, so every myTextBox shares it: it stops OnGotFocus from re-entering when the focus
    /// hand-off focuses another box.
    /// </summary>
    private static bool inGotFocus = false;

    /// <summary>
    /// Marks the editable box that last got focus among its parent's myTextBox children; read-only
    /// siblings use it to return focus.
    /// </summary>
    private bool focused = false;

    UtilFun U = new UtilFun();

    // <summary>
    // Ustawiana formatka dla TextBox, tak jak w Ustawieniach Lokalnych
    // </summary>
    public bool sizeable { get; set; }

    // <summary>
    // Dopuszczalne tylko cyfry
    // </summary>
    public bool myOnlyDigit { get; set; }
    // <summary>
    // Znak "-"
    // </summary>
    public bool myNegativeAllowed { get; set; }
    // <summary>
    // Znak ","
    // </summary>
    public bool myCommaAllowed { get; set; }
    // <summary>
    // Liczba cyfr po przecinku
    // </summary>
    public int myAfterComma { get; set; }
    // <summary>
    // format IP
    // </summary>
    public bool myIpFormat { get; set; }
    // <summary>
    // Niedźwoliść małe znaki - tłumaczenie na duże
    // </summary>
    public bool myUpper { get; set; }
    // <summary>
    // Enter zaniedbany
    // </summary>
    public bool myEnterNotAllowed { get; set; }
    // <summary>
    // 0 i 0,00 po Lost Focus. 0,05 Ok
    // </summary>
    public bool myLeftZeroAllowed { get; set; }

    public myTextBox()
    {
      InitializeComponent();
    }

    public override void Refresh()
    {
      base.Refresh();
      InitLayout();
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      if (sizeable)
      {
        // Rebuilds the font from its name and size only, so a style such as bold is replaced by
        // regular.
        Font = new Font(Font.Name, Font.Size);
      }
    }

    //-----------------------------------------------------
    public void SetFormated(char c)
    {
      if (this.ReadOnly) return;
      if (this.Text.Length == this.MaxLength) return;

      KeyPressEventArgs k = new KeyPressEventArgs(c);

      // With the caret at the start, the char replaces the whole text without filtering; otherwise
      // it goes through eventKeyPress and, if accepted, is inserted at the caret, which then moves
      // to the end.
      if (this.SelectionStart == 0)
      {
        this.Text = "";
        this.Text = c.ToString();
        this.SelectionStart = 1;
        this.SelectionLength = 0;

      }
      else
      {
        c = eventKeyPress(k);
        if (!k.Handled)
        {
          this.Text = this.Text.Insert(this.SelectionStart, c.ToString());
          this.SelectionLength = 0;
          this.SelectionStart = this.Text.Length;
        }
      }
    }
    /// <summary>
    /// The converted char is returned, not written to e.KeyChar; OnKeyPress writes it back.
    /// </summary>
    public char eventKeyPress(KeyPressEventArgs e)
    {
      char c = e.KeyChar;
      // An apostrophe is rejected before any flag is checked.
      if (e.KeyChar == '\'')
      {
        e.Handled = true;
        return c;
      }

      if (myUpper) c = System.Char.ToUpper(c);

      //OnlyDigit ---------------------------
      if (myOnlyDigit)
      {
        // '.' and '*' are both turned into ',' before the checks below.
        if (c == '.' || c == '*')
        {
          c = ',';
        }

        // Rejects anything other than a digit, a permitted comma or minus, backspace or char 127.
        if ((c < '0' || c > '9') && (c != ',' || !this.myCommaAllowed) && c != '\b' && c != 127 && (c != '-' || !this.myNegativeAllowed))
        {
          e.Handled = true;

          return c;
        }

        //--------------------------------------------------
        if (!this.myLeftZeroAllowed)
        {
          // Blocks a zero typed at the start of existing text that does not begin with ',', and a
          // zero after a leading zero: with text "0", typing '0' at position 1 is refused.
          if ((c == '0' && this.SelectionStart == 0 && this.Text.Length > 0 && this.Text[0] != ',')
              ||
              (c == '0' && this.SelectionStart == 1 && this.Text[0] == '0'))
          {
            e.Handled = true;
            return c;
          }

        }


        //--------------------------------------------------
        if (this.myNegativeAllowed)
        {
          // A minus is refused past position 0 or when the text already holds one minus; OkFormat
          // returns the count of '-' chars.
          if (c == '-' && (this.SelectionStart > 0 || U.OkFormat(this.Text, '-') == 1))
          {
            e.Handled = true;

            return c;
          }

          // Nothing may be typed at or left of an existing minus, which keeps the minus first.
          if (this.Text.IndexOf('-', this.SelectionStart) > -1)
          {
            e.Handled = true;

            return c;
          }
        }
        if (this.myCommaAllowed)
        {
          // A second comma is refused.
          int commas = U.OkFormat(this.Text, ',');
          if (commas == 1 && c == ',')
          {
            e.Handled = true;

            return c;
          }



          // Limits decimal places: with myAfterComma 2 and text "3,14", sa[1] has 2 chars and the
          // caret at 4 is past sa[0], so another digit is refused.
          string[] sa = this.Text.Trim().Split(',');
          // When there is no comma yet, or the char is not a digit, c is returned here, so the IP
          // checks below are skipped.
          if ((sa.Length > 1) && (c >= '0') && (c <= '9'))
          {

            if (this.SelectionStart > sa[0].Length
            && sa[1].Trim().Length > this.myAfterComma - 1)
            {
              e.Handled = true;

              return c;
            };
          }
          else return c;

        }
      }


      //IP Format
      if (myIpFormat)
      {
        // Backspace and char 127 pass; '.' and '*' become ',' and every other non-digit is
        // refused.
        if (c == 127 || c == '\b') return c;
        if (c == '.' || c == '*')
        {
          c = ',';
        }
        if (c != ',' && !System.Char.IsDigit(c))
        {
          e.Handled = true;
          return c;
        }
      }
      return c;
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      base.OnKeyPress(e);

      // With text selected and a letter, digit, '.' or ',' typed, the selection is removed first
      // so eventKeyPress checks against the text that will remain.
      if ((this.SelectionLength > 0) &&
          ((System.Char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == '.') ||
          (e.KeyChar == ',')))
      {
        int caret;
        caret = this.SelectionStart;
        this.Text = this.Text.Remove(this.SelectionStart, this.SelectionLength);

        this.SelectionStart = caret;//Jeśli nie to przeskakuje kursor na koniec tekstu
      }
      // Writes the converted char back; if Handled was set, the TextBox drops the key.
      e.KeyChar = eventKeyPress(e);

    }
    //-----------------------------------------------------
    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      // Guards against re-entry, since the Text assignment below raises this method again.
      if (OnTextBlock) return;

      OnTextBlock = true;
      if (myOnlyDigit && this.Text.Length > 0)
      {
        // Only the last char is checked, because '.' and '*' set as text reach it unconverted;
        // every such char is then replaced by ','.
        char c = this.Text[this.Text.Length - 1];
        if (c == '.' || c == '*')
        {
          this.Text = Text.Replace(c, ',');
          // Puts the caret back at the end after the replacement.
          this.SelectionStart = this.Text.Length;
        }
      }
      if (myTextChanged != null)
        myTextChanged(null, e);

      OnTextBlock = false;
    }
    //-----------------------------------
    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);

      // Only the outermost call runs; a nested call raised by p.Focus() below returns at once.
      if (!inGotFocus)
      {
        inGotFocus = true;
      }
      else return;

      // A read-only box passes focus to the sibling myTextBox marked focused and restores its
      // selection, or to the parent if none is marked.
      if (this.ReadOnly == true)
      {
        bool refocused = false;
        foreach (Control p in this.Parent.Controls)
        {

          // Siblings are matched by their full type name containing "myTextBox".
          if (p.GetType().ToString().IndexOf("myTextBox") == -1) continue;
          if ((p as myTextBox).focused == true)
          {
            int ss = (p as myTextBox).SelectionStart;
            int sl = (p as myTextBox).SelectionLength;
            p.Focus();
            (p as myTextBox).Select(ss, sl);
            refocused = true;
          }
        }
        if (refocused == false) Parent.Focus();
      }
      else
      {
        // An editable box clears the mark on every sibling and then takes it itself.
        foreach (Control p in this.Parent.Controls)
        {
          if (p.GetType().ToString().IndexOf("myTextBox") == -1) continue;
          (p as myTextBox).focused = false;
        }
        focused = true;
      }
      inGotFocus = false;
    }
    //-----------------------------------
    protected override void OnLeave(EventArgs e)
    {
      base.OnLeave(e);
      // With decimal places set, leaving reformats the text, e.g. "3,5" with myAfterComma 2
      // becomes "3,50" under a culture using ','; text that fails to parse, empty text included,
      // becomes "0".
      if (myOnlyDigit && myAfterComma > 0)
        try
        {
          decimal dec = Convert.ToDecimal(this.Text);
          this.Text = dec.ToString("N" + this.myAfterComma.ToString());
        }
        catch
        {
          this.Text = "0";
        }
    }
    //-----------------------------------
    public void Set(decimal d)
    {
      // OnTextChanged returns early while this is set, so myTextChanged is not raised for this
      // assignment.
      OnTextBlock = true;

      // The "N" format uses the current culture's group separators and myAfterComma decimal
      // places.
      Text = d.ToString("N" + this.myAfterComma.ToString());

      OnTextBlock = false;
    }
    //-----------------------------------
    public void Set(int d)
    {
      OnTextBlock = true;

      Text = d.ToString();

      OnTextBlock = false;
    }
    //-----------------------------------
    public decimal ToDecimal()
    {
      // Returns 0 for text that does not parse under the current culture.
      try { return Convert.ToDecimal(Text); }
      catch { return 0; }
    }
    //-----------------------------------
    public int ToInt()
    {
      try
      {
        decimal d = Convert.ToDecimal(Text);
        // Math.Round on a decimal rounds halves to even, so 2,5 gives 2 and 3,5 gives 4; a value
        // beyond int range also ends in 0.
        return Convert.ToInt32(Math.Round(d));
      }
      catch { return 0; }
    }
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();

    }
    #endregion
  }

  public class UtilFun
  {
    /// <summary>
    /// Counts C in the trimmed text as split pieces minus one: "1,2,3" with ',' gives 2, and empty
    /// text gives 0.
    /// </summary>
    public int OkFormat(string Text, char C)
    {
      string[] sa = Text.Trim().Split(C);

      return (sa.Length - 1);
    }
  }
}
