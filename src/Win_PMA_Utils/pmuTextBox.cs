using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using JSEmanaged;
#region Summary
///<summary>
///File:    pmuTextBox.cs
///
///Purpose: This file implements a text box class derived from System.Windows.Forms.TextBox to validate data input.
///
///Assumptions:	This file implements .NET 1.0 core features and System.Windows.Forms.TextBox specification version 1.0.
///
///Object/File Name: pmuTextBox.cs
///</summary>
#endregion
#region Class
namespace Win_PMA_Utils
{
#region using directives

using System;

#endregion

public class pmuTextBox : TextBox 
{

	private const int WM_PASTE = 0x0302;
	private const int WM_CONTEXTMENU = 123;
	private JSE_IsCategoryNumType jseCategory;
	private UTF8Encoding utf8 = new UTF8Encoding();
	private Regex regexToMatch;
	protected int cbMaximum;
	
	
#region Attribute Definitions
	///  <summary>
	///
	/// CategoryNum   This attribute definition describes the character string category that shall apply.
	///          
	///          APPLY                             INTERPRETATION
	///             
	///          JSE_IsCategoryNumType.LETNUM      [0-9A-Za-z]  
	///          JSE_IsCategoryNumType.DOSFILE     [0-9A-Z_]
	///          JSE_IsCategoryNumType.PRINTABLE   [0x21 - 0x7e]
	///          JSE_IsCategoryNumType.GRAPHIC     [0x20 - 0x7e]
	///          JSE_IsCategoryNumType.C_ALNUM     [0-9_a-zA-Z]
	///          JSE_IsCategoryNumType.C_ALPHA     [_a-zA-Z]
	///          JSE_IsCategoryNumType.C_DIGIT     [0-9]
	///          JSE_IsCategoryNumType.C_ODIGIT    [0-7]
	///          JSE_IsCategoryNumType.C_XDIGIT    [0-9a-fA-F]
	///          JSE_IsCategoryNumType.UPPER       [A-Z]
	///          JSE_IsCategoryNumType.LOWER       [a-z]
	///          JSE_IsCategoryNumType.ALPHA       [A-Za-z]
	///          JSE_IsCategoryNumType.DIGIT       [0-9]
	///          JSE_IsCategoryNumType.ODIGIT      [0-7]
	///          JSE_IsCategoryNumType.XDIGIT      [0-9A-Fa-f]
	///  
	/// </summary>
	#endregion

	[Category("Validation")]	
	public JSE_IsCategoryNumType CategoryNum
	{
		get
		{
			return jseCategory;
		}
		set
		{
			jseCategory = value;
		}
	}

	#region Attribute Definitions
	///  <summary>
	///
	/// RegexToMatch   This attribute defines a string expression to be matched.
	///          
	///          Provide a String expression to match. Default is null.
	///  
	/// </summary>
	#endregion

	[Category("Validation")]	
	public string RegexToMatch
	{
		get
		{
			if(regexToMatch == null)
			{
				return null;
			}
			return regexToMatch.ToString();
		}
		set
		{
			if(value == null)
			{
				regexToMatch = null;
			}
			else
			{
				// An invalid pattern throws here, when the property is set, not later during
				// validation.
				regexToMatch = new Regex(value);
			}
		}
	}

	#region Attribute Definitions
	///  <summary>
	///
	/// ByteCountMax   This attribute definition defines the maximum count of UTF-8 bytes encoded in the TextBox.Text.
	/// 
	///          Default is 0.
	///          A value of 0 means no byte count limitation.
	///          A positive value set the byte count limitation.
	///  
	/// </summary>
	#endregion

	[Category("Validation")]
	public int ByteCountMax
	{
		get
		{
			return cbMaximum;
		}
		set
		{
			cbMaximum = value;
		}
	}

	#region Method Definitions
	///  
	/// <summary>
	///
	/// Function: pmuTextBox()
	///  
	/// Function Purpose:  
	///	- Constructor.
	///
	/// </summary>
	#endregion
	public pmuTextBox() : base()
	{
		InitializeComponent();
	}

	#region Method Definitions
	///  
	/// <summary>
	///
	/// Function: WndProc
	///  
	/// Function Inputs:
	///     m    A system object. Here a Windows message.
	///  
	/// Function Returns: void return.
	///  
	/// Function Purpose:  
	///	- To intercept Windows Messages.
	///
	/// Function Behavior:  
	///	- If the message is a pasting action (0x0302) from the clipboard,
	///       validate the clipboard content through the IsValid() function
	///       and either let the paste happen or beep.
	///     - If the message is not the WM_PASTE message, then invoke the WndProc()
	///       method of the base class (TextBox).
	///
	/// Limitation:	
	///	- No constraint.
	///
	/// </summary>
	#endregion
	protected override void WndProc(ref Message m) 
	{
		if (m.Msg == WM_PASTE) 
		{
			// Get the clipboard text.
			string clipstr = (string) Clipboard.GetDataObject().GetData(System.Windows.Forms.DataFormats.UnicodeText);

			// Check that the clipboard data is valid.
			if(clipstr == null || IsValid(clipstr))
			{
				base.WndProc(ref m);
			}
			else
			{
				// Not calling base swallows the paste.
				System.Console.Beep();
			}
		}
		else
		{
			base.WndProc(ref m);
		}
	}

	#region Method Definitions
	///  
	/// <summary>
	///
	/// Function: KeyHandler
	///  
	/// Function Inputs:
	///     sender    A system object. Here a TextBox.
	///     e         A system object. Here an event, a KeyPress event.
	///  
	/// Function Returns: void return.
	///  
	/// Function Purpose:  
	///	- To intercept Key Press Messages.
	///
	/// Function Behavior:  
	///	- If the KeyPress causes an insert operation, either allow it
	///       or reject it with a beep.
	///     - Allow a non-insert character,
	///
	/// Limitation:	
	///	- No constraint.
	///
	/// </summary>
	#endregion
	private void pmuTextBox_KeyPress(object sender, KeyPressEventArgs e) 
	{
		e.Handled = false; //Be optimistic
		// Control characters such as Backspace insert nothing and pass unchecked.
		if (!Char.IsControl(e.KeyChar)) // Handles the insert cases
		{
			if (!this.IsValid(e.KeyChar.ToString()))
			{
				// Setting Handled stops the character from reaching the text.
				e.Handled = true;
				System.Console.Beep();
				return;
			}
		}
	}

	#region Method Definitions
	///  
	/// <summary>
	///
	/// Function: IsValid
	///  
	/// Function Inputs:
	///     s  A string.
	///  
	/// Function Returns: A boolean.
	///  
	/// Function Purpose:  
	///	- To determine if the input is compatible with the different constraints.
	///
	/// Function Behavior:  
	///	- If the atribut CategoryNum is set, check that the argument is valid, else, ignore the attribut.
	///     - If the atribut ByteCountMax is set, check that the argument is valid, else, ignore the attribut.
	///     - If the atribut RegexToMatch is set, check that the argument is valid, else, ignore the attribut.
	///
	/// Limitation:	
	///	- No constraint.
	///
	/// </summary>
	#endregion	
	private bool IsValid(String s) 
	{
		// All three checks run even after one fails, and any failure leaves the result false.
		bool result = true;

		//  Test for the Category.	
		if (this.jseCategory != JSE_IsCategoryNumType.None)
		{
			// Get the result.
			if (!StringCategoryVerifier.IsCategory(s,s.Length,this.jseCategory))
			{
				result = false;
			}	
		}
		
		// Test for the counter.
		if (this.cbMaximum > 0)
		{
			// UTF8 count.
			if (utf8.GetByteCount(s) > this.cbMaximum)
			{
				result =  false;
			}
			else if(this.SelectedText.Length > 0 && utf8.GetByteCount(this.Text) - utf8.GetByteCount(this.SelectedText) + utf8.GetByteCount(s) > this.cbMaximum)
			{
				result = false;
			}
			else if(this.SelectedText.Length==0 && utf8.GetByteCount(this.Text) + utf8.GetByteCount(s) > this.cbMaximum)
			{
				result = false;
			}
		}

		// Test the command.
		if(this.regexToMatch != null)
		{	// Filtering.
			// For Text "abc", SelectionStart 1 and selection "b", typing "x" tests "axc".
			if(this.SelectedText.Length > 0 && !this.regexToMatch.IsMatch(this.Text.Remove(this.SelectionStart, this.SelectedText.Length).Insert(this.SelectionStart, s)))
			{
				result = false;
			}
			else if(this.SelectedText.Length==0 && !this.regexToMatch.IsMatch(this.Text.Insert(this.SelectionStart, s)))
			{
				result = false;
			}
		}
		return result;
	}


	private void pmuTextBox_Validating(object sender, CancelEventArgs e)
	{
	}

	#region Auto-generated code
	private void InitializeComponent()
	{
			this.SuspendLayout();
			// 
			// pmuTextBox
			// 
			this.KeyPress += new KeyPressEventHandler(this.pmuTextBox_KeyPress);
				// The only place where we place a handler to validate input.
			this.Validating += new CancelEventHandler(this.pmuTextBox_Validating);
			// The scan of Cut/Copy/Paste Message is carried out in WndProc().
			this.ResumeLayout(false);
	}

#endregion
}

#endregion
}
