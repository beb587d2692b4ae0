/*
 * Lets the user choose fonts for three heading levels and body text and previews them in a rich
 * text box. The constructor seeds a public LinesFormatter from saved Settings before
 * InitializeComponent builds the controls. Each font link opens a FontDialog preset with the
 * current font, stores an accepted choice in the formatter and redraws the sample. Chosen fonts
 * stay in linesFormatter and are not written to Settings here, while the three check boxes are
 * bound to Settings and update it as soon as they change. OK and Cancel only set DialogResult and
 * close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using HeatExchange.RichTextBoxUtils;
using HeatExchange.Properties;

namespace HeatExchange.Forms
{
public partial class PreferencesForm: Form {
	/// <summary>
	/// Public, so the chosen fonts can be read from the form once the dialog closes.
	/// </summary>
	public LinesFormatter linesFormatter;
	
	public PreferencesForm() {
		linesFormatter = new LinesFormatter();
		linesFormatter.Header1Font	= Settings.Default.Header1Font;
		linesFormatter.Header2Font	= Settings.Default.Header2Font;
		linesFormatter.Header3Font	= Settings.Default.Header3Font;
		linesFormatter.TextFont		= Settings.Default.TextFont;
		
		this.InitializeComponent();
	}

	void PreferencesForm_Load(object sender, EventArgs e)
	{
		// Runs after InitializeComponent, so SampleRichTextBox exists and the formatter already
		// holds the saved fonts.
		PrintSampleText();
	}
	
	void OK_Button_Click(object sender, EventArgs e) {
		this.DialogResult = DialogResult.OK;
		Close();
	}
	
	void Cancel_Button_Click(object sender, EventArgs e) {
		this.DialogResult = DialogResult.Cancel;
		Close();
	}
	
	void H1LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		FontDialog	fontDialog	= new FontDialog();
		
		fontDialog.ShowColor	= false;
		fontDialog.Font		= this.linesFormatter.Header1Font;
				
		// On Cancel the formatter keeps its previous font and the sample is not redrawn.
		if (fontDialog.ShowDialog() == DialogResult.OK) {
			this.linesFormatter.Header1Font	= fontDialog.Font;
			
			this.PrintSampleText();
		}
	}	

	void PrintSampleText()
	{
		// Each redraw rebuilds the sample from an empty box, so repeated font changes show one
		// copy of it.
		SampleRichTextBox.Clear();
		SampleRichTextBox.Text	= "";
		linesFormatter.AddHeader1Line(this.SampleRichTextBox, "Расчет кожухотрубчатого теплообменника");
		linesFormatter.AddHeader2Line(this.SampleRichTextBox, "Расчет");
		linesFormatter.AddHeader3Line(this.SampleRichTextBox, "Исходные данные для продукта");
		linesFormatter.AddVarValueLine(this.SampleRichTextBox, "Начальная температура, гр.С:", "45.000");
		linesFormatter.AddVarValueLine(this.SampleRichTextBox, "Конечная температура, гр.С:", "150.000");
	}

	void H2LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		FontDialog	fontDialog	= new FontDialog();
		
		fontDialog.ShowColor	= false;
		fontDialog.Font		= this.linesFormatter.Header2Font;
		
		if (fontDialog.ShowDialog() == DialogResult.OK) {
			this.linesFormatter.Header2Font	= fontDialog.Font;
			
			this.PrintSampleText();
		}
	}
	
	void TextLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		FontDialog	fontDialog	= new FontDialog();
		
		fontDialog.ShowColor	= false;
		fontDialog.Font		= this.linesFormatter.TextFont;
		
		if (fontDialog.ShowDialog() == DialogResult.OK) {
			this.linesFormatter.TextFont	= fontDialog.Font;
			
			this.PrintSampleText();
		}
	}

	void H3LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		FontDialog	fontDialog	= new FontDialog();
		
		fontDialog.ShowColor	= false;
		fontDialog.Font		= this.linesFormatter.Header3Font;
		
		if (fontDialog.ShowDialog() == DialogResult.OK) {
			this.linesFormatter.Header3Font	= fontDialog.Font;
			
			this.PrintSampleText();
		}
	}
}
}
