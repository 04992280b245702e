/*
 * Stacks the label, the box, the rule and three buttons from top to bottom. Each button raises an
 * event on the issuer, and the handlers added at the end pass that event to the box's own Cut,
 * Copy or Paste.
 */
using System;
using System.Windows.Forms;
using JSEmanaged;
using Win_PMA_Utils;

namespace Win_PMA_Example
{
	// A job number box: its label and message come from StrResource, pmuTextBox refuses what breaks its rules,
	// and the Cut, Copy and Paste commands reach the box through MultiCastEventIssuer's clipboard events.
	public class ExampleForm : Form
	{
		private pmuTextBox jobNumber = new pmuTextBox();
		private MultiCastEventIssuer issuer = new MultiCastEventIssuer();

		public ExampleForm()
		{
			Text = "Win_PMA_Utils example";
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			panel.FlowDirection = FlowDirection.TopDown;
			Label label = new Label();
			label.Text = StrResource.GetLabel("JobNumber");
			// Category7 lets through digits only, at most 6 bytes are allowed, and the pattern
			// refuses a leading 0; together these give the rule the message states.
			jobNumber.CategoryNum = JSE_IsCategoryNumType.Category7;
			jobNumber.ByteCountMax = 6;
			jobNumber.RegexToMatch = "^[1-9][0-9]*$";
			Label rule = new Label();
			rule.AutoSize = true;
			rule.Text = StrResource.GetMessage("JobNumberRule");
			panel.Controls.AddRange(new Control[] { label, jobNumber, rule,
				Command("Cut", delegate { issuer.onCutToClipBrdEvent(EventArgs.Empty); }),
				Command("Copy", delegate { issuer.onCopyToClipBrdEvent(EventArgs.Empty); }),
				Command("Paste", delegate { issuer.onPasteFromClipBrdEvent(EventArgs.Empty); }) });
			Controls.Add(panel);

			// The events are static, so these handlers hear a raise from any MultiCastEventIssuer,
			// not only from issuer.
			MultiCastEventIssuer.cutToClipBrdEvent += delegate { jobNumber.Cut(); };
			MultiCastEventIssuer.copyToClipBrdEvent += delegate { jobNumber.Copy(); };
			MultiCastEventIssuer.pasteFromClipBrdEvent += delegate { jobNumber.Paste(); };
		}

		private static Button Command(string text, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Click += click;
			return button;
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new ExampleForm());
		}
	}
}
