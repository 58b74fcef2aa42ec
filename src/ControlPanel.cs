/*
 * Edits the application's stored settings in a dialog. ControlPanel_Load copies each value from
 * Settings.Default into a control, then calls the enable and label handlers directly so that
 * dependent controls match the loaded values. While the form is open, check-box and radio handlers
 * enable a field only while its option is selected, slider handlers show the value as a
 * percentage, and key filters limit number fields to digits and one decimal separator. OK parses
 * every number field before any setting is written; only if all of them parse are the values
 * assigned, saved and the form closed with OK. Cancel closes it without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using MEdiaSpaceCore.Properties;

namespace MEdiaSpaceCore
{
	/// <summary>
	/// The settings dialog, built from four tab pages (home preferences, office preferences, home
	/// video, office video). Each field below is a control created in InitializeComponent. A
	/// control's meaning comes from the setting that ControlPanel_Load reads into it and that
	/// acceptButton_Click writes back from it.
	/// </summary>
	public class ControlPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container for non-control components. Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage homePrefs;
		private System.Windows.Forms.TabPage homeVideo;
		private System.Windows.Forms.Button acceptButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.TabPage officePrefs;
		private System.Windows.Forms.TabPage officeVideo;
		private System.Windows.Forms.Label homeCompressionPercent;
		private System.Windows.Forms.Label homeCompressionLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Has the range 0 to 100 from InitializeComponent. ControlPanel_Load assigns
		/// s.homecompression to it directly, so a stored value outside that range makes the
		/// assignment throw ArgumentOutOfRangeException.
		/// </summary>
		private System.Windows.Forms.TrackBar homeCompressionSlider;
		private System.Windows.Forms.TextBox homeFrameRateFastField;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Shares groupBox1 with homeRawRadio, so checking one unchecks the other. On save, raw
		/// becomes homeprotocol 0 and JPEG becomes 1.
		/// </summary>
		private System.Windows.Forms.RadioButton homeJPEGRadio;
		private System.Windows.Forms.RadioButton homeRawRadio;
		private System.Windows.Forms.Label officeCompressionPercent;
		private System.Windows.Forms.Label officeCompressionLabel;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TrackBar officeCompressionSlider;
		private System.Windows.Forms.TextBox officeFrameRateFastField;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton officeJPEGRadio;
		private System.Windows.Forms.RadioButton officeRawRadio;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button homeMotionSensorSoundSelectButton;
		private System.Windows.Forms.TextBox homeMotionSensorSoundField;
		private System.Windows.Forms.CheckBox homeMotionSensorSoundButton;
		private System.Windows.Forms.CheckBox homeMotionSensorFocusButton;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox homeMotionSensorFlashButton;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox homeDoorbellFlashButton;
		private System.Windows.Forms.Button homeDoorbellSoundSelectButton;
		private System.Windows.Forms.TextBox homeDoorbellSoundField;
		private System.Windows.Forms.CheckBox homeDoorbellSoundButton;
		private System.Windows.Forms.CheckBox homeDoorbellFocusButton;
		private System.Windows.Forms.GroupBox groupBox6;
		/// <summary>
		/// This radio and interfaceKitFirstRadio both sit in groupBox6, so exactly one is checked
		/// after the user picks. Only the first radio's state is saved, as interfacekitfirst.
		/// </summary>
		private System.Windows.Forms.RadioButton interfaceKitSpecificRadio;
		private System.Windows.Forms.RadioButton interfaceKitFirstRadio;
		/// <summary>
		/// The three port combos each list the items "0" to "7" in order, and the stored setting is
		/// the SelectedIndex. The index therefore equals the shown number: picking "5" stores 5.
		/// </summary>
		private System.Windows.Forms.ComboBox doorMotorPortCombo;
		private System.Windows.Forms.TextBox doorMotorDelayField;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Holds the serial number as text. It is parsed with int.TryParse on OK whether or not
		/// this field is enabled.
		/// </summary>
		private System.Windows.Forms.TextBox interfaceKitSerialField;
		private System.Windows.Forms.ComboBox doorbellPortCombo;
		private System.Windows.Forms.ComboBox motionSensorPortCombo;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox homeConnectOnStartupButton;
		/// <summary>
		/// Holds the ambient (slow) frame rate in frames per second as culture-formatted text, e.g.
		/// "0.333" where the separator is a period.
		/// </summary>
		private System.Windows.Forms.TextBox homeFrameRateSlowField;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox officeFrameRateSlowField;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox homeDoorbellFlashDelayField;
		/// <summary>
		/// Lists "Low", "Medium" and "High", so motionsensorsensitivity is stored as 0, 1 or 2
		/// respectively.
		/// </summary>
		private System.Windows.Forms.ComboBox motionSensorSensitivityCombo;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox homeMotionSensorFlashDelayField;
	
		
		/// <summary>
		/// Only builds the controls. Settings are read later, in the Load event wired at the end of
		/// InitializeComponent, so before the form is shown its controls hold only
		/// InitializeComponent's texts and check states.
		/// </summary>
		public ControlPanel ()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent ();
		}

		/// <summary>
		/// Runs once, before the form first appears. It overwrites every default set in
		/// InitializeComponent with the stored value, so those defaults are never what the user
		/// sees. Every stored index and slider value must lie in its control's range, or the
		/// assignment throws and the rest of this method is skipped.
		/// </summary>
		private void ControlPanel_Load (object sender, EventArgs e)
		{
			// Get settings
			Settings s = Settings.Default;
			
			// Setup ports
			doorbellPortCombo.SelectedIndex = s.doorbellport;
			// Doubles are shown with ToString in the current culture, the same culture that
			// decimalField_KeyPress and the parse in acceptButton_Click use. So a stored 1.5 shows
			// as "1,5" where the separator is a comma, and it parses back to 1.5.
			doorMotorDelayField.Text = s.doormotordelay.ToString ();
			// SelectedIndex accepts -1 (no selection) through 7 here. Any other stored value
			// throws ArgumentOutOfRangeException.
			doorMotorPortCombo.SelectedIndex = s.doormotorport;
			
			// Setup home compression
			homeCompressionSlider.Value = s.homecompression;
			
			// Setup home preferences
			homeConnectOnStartupButton.Checked = s.homeconnectonstartup;
			// Assigning Checked raises CheckedChanged only when the value differs from the current
			// state. The handler calls at the end of this method cover the case where it does not.
			homeDoorbellFlashButton.Checked = s.homedoorbellflash;
			homeDoorbellFlashDelayField.Text = s.homedoorbellflashdelay.ToString ();
			homeDoorbellFocusButton.Checked = s.homedoorbellfocus;
			homeDoorbellSoundButton.Checked = s.homedoorbellsound;
			// The text is shown as stored, either a bare file name or a full path from a Browse
			// dialog. It is not checked for existence here.
			homeDoorbellSoundField.Text = s.homedoorbellsoundfile;
			homeFrameRateFastField.Text = s.homeframeratefast.ToString ();
			homeFrameRateSlowField.Text = s.homeframerateslow.ToString ();
			homeMotionSensorFlashButton.Checked = s.homemotionsensorflash;
			homeMotionSensorFlashDelayField.Text = s.homemotionsensorflashdelay.ToString ();
			homeMotionSensorFocusButton.Checked = s.homemotionsensorfocus;
			homeMotionSensorSoundButton.Checked = s.homemotionsensorsound;
			homeMotionSensorSoundField.Text = s.homemotionsensorsoundfile;
			// Only raw is set; the JPEG radio follows from the radio grouping. Example:
			// homeprotocol 0 checks raw, which unchecks JPEG. Any other value leaves raw
			// unchecked, and JPEG stays checked from InitializeComponent.
			homeRawRadio.Checked = (s.homeprotocol == 0);
			// The same pattern as the protocol line: interfacekitfirst false checks the specific
			// radio and unchecks the first one. True leaves the first radio checked as
			// InitializeComponent set it.
			interfaceKitSpecificRadio.Checked = !s.interfacekitfirst;
			interfaceKitSerialField.Text = s.interfacekitserial.ToString ();
			// Like the other port combos, this accepts indexes -1 through 7.
			motionSensorPortCombo.SelectedIndex = s.motionsensorport;
			// This list has three items, so a stored sensitivity above 2 throws here.
			motionSensorSensitivityCombo.SelectedIndex = s.motionsensorsensitivity;
			
			// Setup office compression
			officeCompressionSlider.Value = s.officecompression;
			
			// Setup office preferences
			officeFrameRateFastField.Text = s.officeframeratefast.ToString ();
			// Both office rate fields carry doubles and use the same culture formatting as the
			// home fields.
			officeFrameRateSlowField.Text = s.officeframerateslow.ToString ();
			// Mirrors the home protocol line for groupBox2: 0 checks raw, and anything else keeps
			// JPEG checked.
			officeRawRadio.Checked = (s.officeprotocol == 0);
			
			// Get things looking good for browsing
			homeMotionSensorFlashButton_CheckedChanged (null, null);
			// Each handler ignores sender and e, so null is passed. The calls are needed because
			// assigning Checked raises no event when the stored value matches
			// InitializeComponent's state. For example, a true homemotionsensorsound leaves the
			// box checked and its handler never runs.
			homeMotionSensorSoundButton_CheckedChanged (null, null);
			homeDoorbellFlashButton_CheckedChanged (null, null);
			homeDoorbellSoundButton_CheckedChanged (null, null);
			// interfaceKitSerialField starts disabled. This call makes its Enabled state match
			// whichever interface-kit radio the load left checked.
			interfaceKit_RadioChanged (null, null);
			homeEncoding_RadioChanged (null, null);
			// Assigning Value in code does not raise Scroll, which fires only when the user moves
			// the slider. Without this call the label would keep its initial "50%". A stored 80
			// shows "80%" only after this line runs.
			homeCompression_Scroll (null, null);
			officeEncoding_RadioChanged (null, null);
			officeCompression_Scroll (null, null);
			
		}
		
		/// <summary>
		/// The delay field is editable only while flashing is on. It is still parsed on OK and
		/// saved whatever this box shows.
		/// </summary>
		private void homeMotionSensorFlashButton_CheckedChanged (object sender, EventArgs e)
		{
			homeMotionSensorFlashDelayField.Enabled = (homeMotionSensorFlashButton.Checked);
		}
		
		/// <summary>
		/// The path field is ReadOnly, so Browse is the only way to change it. Disabling both stops
		/// the path from being changed while sound is off; the path is still saved as it stands.
		/// </summary>
		private void homeMotionSensorSoundButton_CheckedChanged (object sender, EventArgs e)
		{
			homeMotionSensorSoundField.Enabled = (homeMotionSensorSoundButton.Checked);
			homeMotionSensorSoundSelectButton.Enabled = (homeMotionSensorSoundButton.Checked);
		}
		
		/// <summary>
		/// Lets the user pick the motion-sensor sound through a file dialog and puts the chosen
		/// path into the read-only field.
		/// </summary>
		private void homeMotionSensorSoundSelectButton_Click (object sender, EventArgs e)
		{
			OpenFileDialog d = new OpenFileDialog ();
			// The filter string holds description and pattern pairs separated by bars. "Sound
			// Files" is the first pair, so it is the filter shown when the dialog opens.
			d.Filter = "Sound Files (*.wav)|*.WAV|All Files (*.*)|*.*";
			// With this set, the dialog only returns OK for a file that exists.
			d.CheckFileExists = true;
			// The dialog starts in the folder that holds the application's executable.
			d.InitialDirectory = Application.StartupPath;
			// Only OK replaces the text. Cancelling or closing the dialog keeps the previous path.
			if (d.ShowDialog () == DialogResult.OK)
			{
				// Grab new file
				homeMotionSensorSoundField.Text = d.FileName;
			}
			// A new dialog is created on each click, so each one is disposed once it has been
			// used.
			d.Dispose ();
		}
		
		/// <summary>
		/// This is the doorbell counterpart of homeMotionSensorFlashButton_CheckedChanged and
		/// follows the same rule.
		/// </summary>
		private void homeDoorbellFlashButton_CheckedChanged (object sender, EventArgs e)
		{
			homeDoorbellFlashDelayField.Enabled = (homeDoorbellFlashButton.Checked);
		}
		
		/// <summary>
		/// Enables the doorbell path field and its Browse button together, only while doorbell
		/// sound is checked.
		/// </summary>
		private void homeDoorbellSoundButton_CheckedChanged (object sender, EventArgs e)
		{
			homeDoorbellSoundField.Enabled = (homeDoorbellSoundButton.Checked);
			homeDoorbellSoundSelectButton.Enabled = (homeDoorbellSoundButton.Checked);
		}
		
		/// <summary>
		/// Follows the same steps as homeMotionSensorSoundSelectButton_Click but fills the doorbell
		/// field. A change to the filter or start folder has to be made in both methods.
		/// </summary>
		private void homeDoorbellSoundSelectButton_Click (object sender, EventArgs e)
		{
			OpenFileDialog d = new OpenFileDialog ();
			d.Filter = "Sound Files (*.wav)|*.WAV|All Files (*.*)|*.*";
			d.CheckFileExists = true;
			d.InitialDirectory = Application.StartupPath;
			if (d.ShowDialog () == DialogResult.OK)
			{
				// Grab new file
				homeDoorbellSoundField.Text = d.FileName;
			}
			d.Dispose ();
		}
		
		/// <summary>
		/// Both interface-kit radios are wired to this handler, so it runs for the one being
		/// unchecked as well as the one being checked. Reading the specific radio gives the right
		/// result either way.
		/// </summary>
		private void interfaceKit_RadioChanged (object sender, EventArgs e)
		{
			interfaceKitSerialField.Enabled = interfaceKitSpecificRadio.Checked;
		}
		
		/// <summary>
		/// Wired to both home encoding radios, so switching runs it twice with the same outcome.
		/// The label, slider and percentage are active only for JPEG. The slider value is still
		/// saved when raw is chosen.
		/// </summary>
		private void homeEncoding_RadioChanged (object sender, EventArgs e)
		{
			homeCompressionLabel.Enabled = homeJPEGRadio.Checked;
			homeCompressionSlider.Enabled = homeJPEGRadio.Checked;
			homeCompressionPercent.Enabled = homeJPEGRadio.Checked;
		}
		
		/// <summary>
		/// Keeps the percentage label in step with the slider, e.g. 35 becomes "35%".
		/// ControlPanel_Load also calls it once, because setting Value in code raises no Scroll
		/// event.
		/// </summary>
		private void homeCompression_Scroll (object sender, EventArgs e)
		{
			// Get slider value
			int value = homeCompressionSlider.Value;
			
			// Update label text
			homeCompressionPercent.Text = value.ToString () + "%";
		}
		
		/// <summary>
		/// Does for the office video tab what homeEncoding_RadioChanged does for home, using
		/// groupBox2's radios.
		/// </summary>
		private void officeEncoding_RadioChanged (object sender, EventArgs e)
		{
			officeCompressionLabel.Enabled = officeJPEGRadio.Checked;
			officeCompressionSlider.Enabled = officeJPEGRadio.Checked;
			officeCompressionPercent.Enabled = officeJPEGRadio.Checked;
		}
		
		/// <summary>
		/// Office twin of homeCompression_Scroll. It reads officeCompressionSlider and writes
		/// officeCompressionPercent.
		/// </summary>
		private void officeCompression_Scroll (object sender, EventArgs e)
		{
			// Get slider value
			int value = officeCompressionSlider.Value;
			
			// Update label text
			officeCompressionPercent.Text = value.ToString () + "%";
		}
		
		/// <summary>
		/// Key filter for the fields that are parsed as doubles on OK. It lets through digits,
		/// control keys and one decimal separator of the current culture. No minus sign, exponent
		/// or group separator can be typed.
		/// </summary>
		private void decimalField_KeyPress (object sender, KeyPressEventArgs e)
		{
			String decimalChar = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			// Convert.ToChar takes the separator string's only character, e.g. "." gives '.'.
			char c = Convert.ToChar (decimalChar);
			if (! char.IsDigit (e.KeyChar))
			{
				// Control characters such as Backspace are let through so that editing keys keep
				// working.
				if (char.IsControl (e.KeyChar)) return;
				// Example with a "." separator: in "15" a "." is accepted, giving "15.". In "15.5"
				// a second "." is rejected, because IndexOf finds the first one. A "," is rejected
				// in this culture.
				if ((e.KeyChar == c) && (((TextBox) sender).Text.IndexOf (c) == -1)) return;
				// Marking the event handled stops the character from reaching the text box.
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Key filter for the serial field. Only digits and control keys get through, so the text
		/// can never hold a sign or a separator.
		/// </summary>
		private void numericField_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (! char.IsDigit (e.KeyChar))
			{
				if (char.IsControl (e.KeyChar)) return;
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Runs on the OK button, and on Enter because the form's AcceptButton points at this
		/// button. It either saves everything and closes, or writes nothing and stays open.
		/// </summary>
		private void acceptButton_Click(object sender, EventArgs e)
		{
			// Only save if 'okay' is clicked on -- set a check flag
			bool check = false;
			// Moves focus off the field being edited, which happens when Enter is pressed, so that
			// field's leave and validation events run before its text is read.
			acceptButton.Focus ();
			// Every number field must parse before any setting is assigned; otherwise OK leaves
			// the dialog open and the settings as they were.
			double number;
			int serial;
			// The chain stops at the first failure, so a bad first field leaves the rest
			// unchecked. The parsed numbers are discarded and each text is converted again below.
			// Any non-negative value passes, including 0.
			check = double.TryParse (doorMotorDelayField.Text, out number) &&
				double.TryParse (homeDoorbellFlashDelayField.Text, out number) &&
				double.TryParse (homeFrameRateFastField.Text, out number) &&
				double.TryParse (homeFrameRateSlowField.Text, out number) &&
				double.TryParse (homeMotionSensorFlashDelayField.Text, out number) &&
				double.TryParse (officeFrameRateFastField.Text, out number) &&
				double.TryParse (officeFrameRateSlowField.Text, out number) &&
				int.TryParse (interfaceKitSerialField.Text, out serial);
			
			// On failure nothing has been assigned, so Settings.Default, which the rest of the
			// application reads, keeps its old values.
			if (check)
			{
				// Get settings
				Settings s = Settings.Default;
				
				// Save port info
				s.doorbellport = doorbellPortCombo.SelectedIndex;
				s.doormotordelay = Convert.ToDouble (doorMotorDelayField.Text);
				// A combo with no selection yields -1, and that is what gets stored.
				// ControlPanel_Load accepts -1 back.
				s.doormotorport = doorMotorPortCombo.SelectedIndex;
				
				// Save home compression
				s.homecompression = homeCompressionSlider.Value;
				
				// Save home preferences
				s.homeconnectonstartup = homeConnectOnStartupButton.Checked;
				s.homedoorbellflash = homeDoorbellFlashButton.Checked;
				// The delay is saved even when flashing is unchecked, because the check above
				// parsed it regardless.
				s.homedoorbellflashdelay = Convert.ToDouble (homeDoorbellFlashDelayField.Text);
				s.homedoorbellfocus = homeDoorbellFocusButton.Checked;
				s.homedoorbellsound = homeDoorbellSoundButton.Checked;
				// The path is saved whether or not sound is enabled, so turning sound back on
				// later restores the last choice.
				s.homedoorbellsoundfile = homeDoorbellSoundField.Text;
				s.homeframeratefast = Convert.ToDouble (homeFrameRateFastField.Text);
				s.homeframerateslow = Convert.ToDouble (homeFrameRateSlowField.Text);
				s.homemotionsensorflash = homeMotionSensorFlashButton.Checked;
				s.homemotionsensorflashdelay = Convert.ToDouble (homeMotionSensorFlashDelayField.Text);
				s.homemotionsensorfocus = homeMotionSensorFocusButton.Checked;
				s.homemotionsensorsound = homeMotionSensorSoundButton.Checked;
				s.homemotionsensorsoundfile = homeMotionSensorSoundField.Text;
				
				// Grab correct encoding protocol
				if (homeRawRadio.Checked)
					s.homeprotocol = 0;
				else
					s.homeprotocol = 1;
					
				// Write other prefs
				s.interfacekitfirst = interfaceKitFirstRadio.Checked;
				// The serial is read even when "Use first InterfaceKit found" is selected and this
				// field is disabled, so it must still hold a number. Only digits can be typed, so
				// the text is never negative. An empty field or a value above 2147483647 fails the
				// check above, so it never reaches Convert.ToInt32.
				s.interfacekitserial = Convert.ToInt32 (interfaceKitSerialField.Text);
				// Saved as a zero-based index, which for this combo equals the input number shown.
				s.motionsensorport = motionSensorPortCombo.SelectedIndex;
				// 0, 1 or 2 for Low, Medium or High, or -1 with nothing selected.
				s.motionsensorsensitivity = motionSensorSensitivityCombo.SelectedIndex;
				
				// Save office compression
				s.officecompression = officeCompressionSlider.Value;
				
				// Save office preferences
				s.officeframeratefast = Convert.ToDouble (officeFrameRateFastField.Text);
				// Converted exactly like the home rates. Together with the fast rate it is parsed
				// twice: once in the check and once here.
				s.officeframerateslow = Convert.ToDouble (officeFrameRateSlowField.Text);
				
				// Grab correct encoding protocol
				if (officeRawRadio.Checked)
					s.officeprotocol = 0;
				else
					s.officeprotocol = 1;
				
				// Write change and close
				s.Save ();
				// Assigning a result other than None to a form shown with ShowDialog closes it, so
				// the caller sees OK only after Save has run.
				DialogResult = DialogResult.OK;
			} else
				DialogResult = DialogResult.None;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The disposing flag is true for an explicit Dispose call. Managed members are
			// released only on that path.
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			// The base Form disposes the child controls, the tab pages and everything on them.
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			// Creates every control first, then sets its properties and parents, then resumes
			// layout. It is called only from the constructor, so all fields are set before Load
			// runs.
			this.tabControl1 = new System.Windows.Forms.TabControl ();
			this.homePrefs = new System.Windows.Forms.TabPage ();
			this.groupBox5 = new System.Windows.Forms.GroupBox ();
			this.label17 = new System.Windows.Forms.Label ();
			this.homeDoorbellFlashDelayField = new System.Windows.Forms.TextBox ();
			this.homeDoorbellFlashButton = new System.Windows.Forms.CheckBox ();
			this.homeDoorbellSoundSelectButton = new System.Windows.Forms.Button ();
			this.homeDoorbellSoundField = new System.Windows.Forms.TextBox ();
			this.homeDoorbellSoundButton = new System.Windows.Forms.CheckBox ();
			this.homeDoorbellFocusButton = new System.Windows.Forms.CheckBox ();
			this.groupBox4 = new System.Windows.Forms.GroupBox ();
			this.homeConnectOnStartupButton = new System.Windows.Forms.CheckBox ();
			this.groupBox3 = new System.Windows.Forms.GroupBox ();
			this.motionSensorSensitivityCombo = new System.Windows.Forms.ComboBox ();
			this.label19 = new System.Windows.Forms.Label ();
			this.label18 = new System.Windows.Forms.Label ();
			this.homeMotionSensorFlashDelayField = new System.Windows.Forms.TextBox ();
			this.homeMotionSensorFlashButton = new System.Windows.Forms.CheckBox ();
			this.homeMotionSensorSoundSelectButton = new System.Windows.Forms.Button ();
			this.homeMotionSensorSoundField = new System.Windows.Forms.TextBox ();
			this.homeMotionSensorSoundButton = new System.Windows.Forms.CheckBox ();
			this.homeMotionSensorFocusButton = new System.Windows.Forms.CheckBox ();
			this.officePrefs = new System.Windows.Forms.TabPage ();
			this.groupBox6 = new System.Windows.Forms.GroupBox ();
			this.label11 = new System.Windows.Forms.Label ();
			this.doorbellPortCombo = new System.Windows.Forms.ComboBox ();
			this.motionSensorPortCombo = new System.Windows.Forms.ComboBox ();
			this.label10 = new System.Windows.Forms.Label ();
			this.label9 = new System.Windows.Forms.Label ();
			this.doorMotorPortCombo = new System.Windows.Forms.ComboBox ();
			this.doorMotorDelayField = new System.Windows.Forms.TextBox ();
			this.label5 = new System.Windows.Forms.Label ();
			this.label4 = new System.Windows.Forms.Label ();
			this.interfaceKitSerialField = new System.Windows.Forms.TextBox ();
			this.interfaceKitSpecificRadio = new System.Windows.Forms.RadioButton ();
			this.interfaceKitFirstRadio = new System.Windows.Forms.RadioButton ();
			this.homeVideo = new System.Windows.Forms.TabPage ();
			this.homeFrameRateSlowField = new System.Windows.Forms.TextBox ();
			this.label13 = new System.Windows.Forms.Label ();
			this.label12 = new System.Windows.Forms.Label ();
			this.homeCompressionPercent = new System.Windows.Forms.Label ();
			this.homeCompressionLabel = new System.Windows.Forms.Label ();
			this.label2 = new System.Windows.Forms.Label ();
			this.label1 = new System.Windows.Forms.Label ();
			this.homeCompressionSlider = new System.Windows.Forms.TrackBar ();
			this.homeFrameRateFastField = new System.Windows.Forms.TextBox ();
			this.groupBox1 = new System.Windows.Forms.GroupBox ();
			this.homeJPEGRadio = new System.Windows.Forms.RadioButton ();
			this.homeRawRadio = new System.Windows.Forms.RadioButton ();
			this.officeVideo = new System.Windows.Forms.TabPage ();
			this.label16 = new System.Windows.Forms.Label ();
			this.label15 = new System.Windows.Forms.Label ();
			this.label14 = new System.Windows.Forms.Label ();
			this.officeFrameRateSlowField = new System.Windows.Forms.TextBox ();
			this.officeCompressionPercent = new System.Windows.Forms.Label ();
			this.officeCompressionLabel = new System.Windows.Forms.Label ();
			this.label7 = new System.Windows.Forms.Label ();
			this.label8 = new System.Windows.Forms.Label ();
			this.officeCompressionSlider = new System.Windows.Forms.TrackBar ();
			this.officeFrameRateFastField = new System.Windows.Forms.TextBox ();
			this.groupBox2 = new System.Windows.Forms.GroupBox ();
			this.officeJPEGRadio = new System.Windows.Forms.RadioButton ();
			this.officeRawRadio = new System.Windows.Forms.RadioButton ();
			this.acceptButton = new System.Windows.Forms.Button ();
			this.cancelButton = new System.Windows.Forms.Button ();
			// Suspending layout on each container stops it from re-laying out after every property
			// change. The matching ResumeLayout calls sit at the end of this method.
			this.tabControl1.SuspendLayout ();
			this.homePrefs.SuspendLayout ();
			this.groupBox5.SuspendLayout ();
			this.groupBox4.SuspendLayout ();
			this.groupBox3.SuspendLayout ();
			this.officePrefs.SuspendLayout ();
			this.groupBox6.SuspendLayout ();
			// The two sliders are also put into initialization with BeginInit, which holds back
			// their range check while Maximum and Value are set.
			this.homeVideo.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize) (this.homeCompressionSlider)).BeginInit ();
			this.groupBox1.SuspendLayout ();
			this.officeVideo.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize) (this.officeCompressionSlider)).BeginInit ();
			this.groupBox2.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add (this.homePrefs);
			// Tabs appear in the order they are added: home preferences, office preferences, home
			// video, office video.
			this.tabControl1.Controls.Add (this.officePrefs);
			this.tabControl1.Controls.Add (this.homeVideo);
			this.tabControl1.Controls.Add (this.officeVideo);
			this.tabControl1.Location = new System.Drawing.Point (12, 12);
			this.tabControl1.Name = "tabControl1";
			// Index 0 makes "Preferences (Home)" the tab shown when the form opens.
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size (369, 418);
			this.tabControl1.TabIndex = 2;
			// 
			// homePrefs
			// 
			this.homePrefs.Controls.Add (this.groupBox5);
			this.homePrefs.Controls.Add (this.groupBox4);
			this.homePrefs.Controls.Add (this.groupBox3);
			this.homePrefs.Location = new System.Drawing.Point (4, 22);
			this.homePrefs.Name = "homePrefs";
			this.homePrefs.Padding = new System.Windows.Forms.Padding (3);
			this.homePrefs.Size = new System.Drawing.Size (361, 392);
			this.homePrefs.TabIndex = 0;
			this.homePrefs.Text = "Preferences (Home)";
			this.homePrefs.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add (this.label17);
			this.groupBox5.Controls.Add (this.homeDoorbellFlashDelayField);
			this.groupBox5.Controls.Add (this.homeDoorbellFlashButton);
			this.groupBox5.Controls.Add (this.homeDoorbellSoundSelectButton);
			this.groupBox5.Controls.Add (this.homeDoorbellSoundField);
			this.groupBox5.Controls.Add (this.homeDoorbellSoundButton);
			this.groupBox5.Controls.Add (this.homeDoorbellFocusButton);
			// Sits below groupBox3: that box starts at y 102 and is 129 tall, so it ends at 231,
			// and this one starts at 247.
			this.groupBox5.Location = new System.Drawing.Point (3, 247);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size (349, 90);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Doorbell (Explicit)";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point (194, 20);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size (47, 13);
			this.label17.TabIndex = 6;
			this.label17.Text = "seconds";
			// 
			// homeDoorbellFlashDelayField
			// 
			this.homeDoorbellFlashDelayField.Location = new System.Drawing.Point (138, 17);
			this.homeDoorbellFlashDelayField.Name = "homeDoorbellFlashDelayField";
			this.homeDoorbellFlashDelayField.Size = new System.Drawing.Size (50, 20);
			this.homeDoorbellFlashDelayField.TabIndex = 12;
			// This "3" is only an initial value. ControlPanel_Load replaces it with
			// homedoorbellflashdelay.
			this.homeDoorbellFlashDelayField.Text = "3";
			this.homeDoorbellFlashDelayField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// Each field that acceptButton_Click parses as a double gets decimalField_KeyPress.
			// The seven double fields and the seven handler hookups match one for one.
			this.homeDoorbellFlashDelayField.KeyPress += new KeyPressEventHandler (this.decimalField_KeyPress);
			// 
			// homeDoorbellFlashButton
			// 
			this.homeDoorbellFlashButton.AutoSize = true;
			// Checked and CheckState are set together to the same state, checked.
			this.homeDoorbellFlashButton.Checked = true;
			this.homeDoorbellFlashButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.homeDoorbellFlashButton.Location = new System.Drawing.Point (6, 19);
			this.homeDoorbellFlashButton.Name = "homeDoorbellFlashButton";
			this.homeDoorbellFlashButton.Size = new System.Drawing.Size (126, 17);
			this.homeDoorbellFlashButton.TabIndex = 11;
			this.homeDoorbellFlashButton.Text = "Flash background for";
			this.homeDoorbellFlashButton.UseVisualStyleBackColor = true;
			// CheckedChanged keeps the delay field's Enabled state tied to this box whenever the
			// user toggles it.
			this.homeDoorbellFlashButton.CheckedChanged += new System.EventHandler (this.homeDoorbellFlashButton_CheckedChanged);
			// 
			// homeDoorbellSoundSelectButton
			// 
			this.homeDoorbellSoundSelectButton.Location = new System.Drawing.Point (268, 61);
			this.homeDoorbellSoundSelectButton.Name = "homeDoorbellSoundSelectButton";
			this.homeDoorbellSoundSelectButton.Size = new System.Drawing.Size (75, 23);
			this.homeDoorbellSoundSelectButton.TabIndex = 16;
			this.homeDoorbellSoundSelectButton.Text = "Browse";
			this.homeDoorbellSoundSelectButton.UseVisualStyleBackColor = true;
			this.homeDoorbellSoundSelectButton.Click += new System.EventHandler (this.homeDoorbellSoundSelectButton_Click);
			// 
			// homeDoorbellSoundField
			// 
			this.homeDoorbellSoundField.Location = new System.Drawing.Point (90, 63);
			this.homeDoorbellSoundField.Name = "homeDoorbellSoundField";
			// ReadOnly blocks typing, so the path changes only through
			// homeDoorbellSoundSelectButton_Click.
			this.homeDoorbellSoundField.ReadOnly = true;
			this.homeDoorbellSoundField.Size = new System.Drawing.Size (172, 20);
			this.homeDoorbellSoundField.TabIndex = 15;
			this.homeDoorbellSoundField.Text = "buzzer.wav";
			// 
			// homeDoorbellSoundButton
			// 
			this.homeDoorbellSoundButton.AutoSize = true;
			this.homeDoorbellSoundButton.Checked = true;
			this.homeDoorbellSoundButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.homeDoorbellSoundButton.Location = new System.Drawing.Point (6, 65);
			this.homeDoorbellSoundButton.Name = "homeDoorbellSoundButton";
			this.homeDoorbellSoundButton.Size = new System.Drawing.Size (78, 17);
			this.homeDoorbellSoundButton.TabIndex = 14;
			this.homeDoorbellSoundButton.Text = "Play sound";
			this.homeDoorbellSoundButton.UseVisualStyleBackColor = true;
			this.homeDoorbellSoundButton.CheckedChanged += new System.EventHandler (this.homeDoorbellSoundButton_CheckedChanged);
			// 
			// homeDoorbellFocusButton
			// 
			this.homeDoorbellFocusButton.AutoSize = true;
			this.homeDoorbellFocusButton.Checked = true;
			this.homeDoorbellFocusButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.homeDoorbellFocusButton.Location = new System.Drawing.Point (6, 42);
			this.homeDoorbellFocusButton.Name = "homeDoorbellFocusButton";
			this.homeDoorbellFocusButton.Size = new System.Drawing.Size (140, 17);
			this.homeDoorbellFocusButton.TabIndex = 13;
			this.homeDoorbellFocusButton.Text = "Bring application to front";
			this.homeDoorbellFocusButton.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add (this.homeConnectOnStartupButton);
			this.groupBox4.Location = new System.Drawing.Point (6, 16);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size (346, 80);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "General Preferences";
			// 
			// homeConnectOnStartupButton
			// 
			this.homeConnectOnStartupButton.AutoSize = true;
			this.homeConnectOnStartupButton.Checked = true;
			this.homeConnectOnStartupButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.homeConnectOnStartupButton.Location = new System.Drawing.Point (6, 19);
			this.homeConnectOnStartupButton.Name = "homeConnectOnStartupButton";
			this.homeConnectOnStartupButton.Size = new System.Drawing.Size (166, 17);
			this.homeConnectOnStartupButton.TabIndex = 3;
			this.homeConnectOnStartupButton.Text = "Attempt to connect on startup";
			this.homeConnectOnStartupButton.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add (this.motionSensorSensitivityCombo);
			this.groupBox3.Controls.Add (this.label19);
			this.groupBox3.Controls.Add (this.label18);
			this.groupBox3.Controls.Add (this.homeMotionSensorFlashDelayField);
			this.groupBox3.Controls.Add (this.homeMotionSensorFlashButton);
			this.groupBox3.Controls.Add (this.homeMotionSensorSoundSelectButton);
			this.groupBox3.Controls.Add (this.homeMotionSensorSoundField);
			this.groupBox3.Controls.Add (this.homeMotionSensorSoundButton);
			this.groupBox3.Controls.Add (this.homeMotionSensorFocusButton);
			this.groupBox3.Location = new System.Drawing.Point (3, 102);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size (349, 129);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Motion Detection (Implicit)";
			// 
			// motionSensorSensitivityCombo
			// 
			this.motionSensorSensitivityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.motionSensorSensitivityCombo.FormattingEnabled = true;
			// Item order fixes the stored number: Low is 0, Medium is 1 and High is 2. Reordering
			// these items changes what existing saved values mean.
			this.motionSensorSensitivityCombo.Items.AddRange (new object[] {
				"Low",
				"Medium",
				"High"});
			this.motionSensorSensitivityCombo.Location = new System.Drawing.Point (97, 18);
			this.motionSensorSensitivityCombo.Name = "motionSensorSensitivityCombo";
			this.motionSensorSensitivityCombo.Size = new System.Drawing.Size (121, 21);
			this.motionSensorSensitivityCombo.TabIndex = 4;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point (3, 21);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size (88, 13);
			this.label19.TabIndex = 7;
			this.label19.Text = "Sensor sensitivity";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point (194, 58);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size (47, 13);
			this.label18.TabIndex = 6;
			this.label18.Text = "seconds";
			// 
			// homeMotionSensorFlashDelayField
			// 
			this.homeMotionSensorFlashDelayField.Location = new System.Drawing.Point (138, 55);
			this.homeMotionSensorFlashDelayField.Name = "homeMotionSensorFlashDelayField";
			this.homeMotionSensorFlashDelayField.Size = new System.Drawing.Size (50, 20);
			this.homeMotionSensorFlashDelayField.TabIndex = 6;
			this.homeMotionSensorFlashDelayField.Text = "3";
			this.homeMotionSensorFlashDelayField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.homeMotionSensorFlashDelayField.KeyPress += new KeyPressEventHandler (this.decimalField_KeyPress);
			// 
			// homeMotionSensorFlashButton
			// 
			this.homeMotionSensorFlashButton.AutoSize = true;
			this.homeMotionSensorFlashButton.Checked = true;
			this.homeMotionSensorFlashButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.homeMotionSensorFlashButton.Location = new System.Drawing.Point (6, 57);
			this.homeMotionSensorFlashButton.Name = "homeMotionSensorFlashButton";
			this.homeMotionSensorFlashButton.Size = new System.Drawing.Size (126, 17);
			this.homeMotionSensorFlashButton.TabIndex = 5;
			this.homeMotionSensorFlashButton.Text = "Flash background for";
			this.homeMotionSensorFlashButton.UseVisualStyleBackColor = true;
			this.homeMotionSensorFlashButton.CheckedChanged += new System.EventHandler (this.homeMotionSensorFlashButton_CheckedChanged);
			// 
			// homeMotionSensorSoundSelectButton
			// 
			this.homeMotionSensorSoundSelectButton.Location = new System.Drawing.Point (268, 101);
			this.homeMotionSensorSoundSelectButton.Name = "homeMotionSensorSoundSelectButton";
			this.homeMotionSensorSoundSelectButton.Size = new System.Drawing.Size (75, 23);
			this.homeMotionSensorSoundSelectButton.TabIndex = 10;
			this.homeMotionSensorSoundSelectButton.Text = "Browse";
			this.homeMotionSensorSoundSelectButton.UseVisualStyleBackColor = true;
			this.homeMotionSensorSoundSelectButton.Click += new System.EventHandler (this.homeMotionSensorSoundSelectButton_Click);
			// 
			// homeMotionSensorSoundField
			// 
			this.homeMotionSensorSoundField.Location = new System.Drawing.Point (90, 103);
			this.homeMotionSensorSoundField.Name = "homeMotionSensorSoundField";
			// Like the doorbell path, this field can only be set through its Browse button.
			this.homeMotionSensorSoundField.ReadOnly = true;
			this.homeMotionSensorSoundField.Size = new System.Drawing.Size (172, 20);
			this.homeMotionSensorSoundField.TabIndex = 9;
			this.homeMotionSensorSoundField.Text = "bubble.wav";
			// 
			// homeMotionSensorSoundButton
			// 
			this.homeMotionSensorSoundButton.AutoSize = true;
			this.homeMotionSensorSoundButton.Checked = true;
			this.homeMotionSensorSoundButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.homeMotionSensorSoundButton.Location = new System.Drawing.Point (6, 105);
			this.homeMotionSensorSoundButton.Name = "homeMotionSensorSoundButton";
			this.homeMotionSensorSoundButton.Size = new System.Drawing.Size (78, 17);
			this.homeMotionSensorSoundButton.TabIndex = 8;
			this.homeMotionSensorSoundButton.Text = "Play sound";
			this.homeMotionSensorSoundButton.UseVisualStyleBackColor = true;
			this.homeMotionSensorSoundButton.CheckedChanged += new System.EventHandler (this.homeMotionSensorSoundButton_CheckedChanged);
			// 
			// homeMotionSensorFocusButton
			// 
			this.homeMotionSensorFocusButton.AutoSize = true;
			this.homeMotionSensorFocusButton.Location = new System.Drawing.Point (6, 80);
			this.homeMotionSensorFocusButton.Name = "homeMotionSensorFocusButton";
			this.homeMotionSensorFocusButton.Size = new System.Drawing.Size (140, 17);
			this.homeMotionSensorFocusButton.TabIndex = 7;
			this.homeMotionSensorFocusButton.Text = "Bring application to front";
			this.homeMotionSensorFocusButton.UseVisualStyleBackColor = true;
			// 
			// officePrefs
			// 
			this.officePrefs.Controls.Add (this.groupBox6);
			this.officePrefs.Location = new System.Drawing.Point (4, 22);
			this.officePrefs.Name = "officePrefs";
			this.officePrefs.Size = new System.Drawing.Size (361, 392);
			this.officePrefs.TabIndex = 2;
			this.officePrefs.Text = "Preferences (Office)";
			this.officePrefs.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add (this.label11);
			this.groupBox6.Controls.Add (this.doorbellPortCombo);
			this.groupBox6.Controls.Add (this.motionSensorPortCombo);
			this.groupBox6.Controls.Add (this.label10);
			this.groupBox6.Controls.Add (this.label9);
			this.groupBox6.Controls.Add (this.doorMotorPortCombo);
			this.groupBox6.Controls.Add (this.doorMotorDelayField);
			this.groupBox6.Controls.Add (this.label5);
			this.groupBox6.Controls.Add (this.label4);
			this.groupBox6.Controls.Add (this.interfaceKitSerialField);
			this.groupBox6.Controls.Add (this.interfaceKitSpecificRadio);
			this.groupBox6.Controls.Add (this.interfaceKitFirstRadio);
			this.groupBox6.Location = new System.Drawing.Point (3, 13);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size (355, 196);
			this.groupBox6.TabIndex = 0;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "SharedPhidgets Settings";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point (179, 119);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size (47, 13);
			this.label11.TabIndex = 12;
			this.label11.Text = "seconds";
			// 
			// doorbellPortCombo
			// 
			this.doorbellPortCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.doorbellPortCombo.FormattingEnabled = true;
			// Items "0" to "7" are in index order, so the saved index and the shown label always
			// agree.
			this.doorbellPortCombo.Items.AddRange (new object[] {
				"0",
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7"});
			this.doorbellPortCombo.Location = new System.Drawing.Point (123, 169);
			this.doorbellPortCombo.Name = "doorbellPortCombo";
			this.doorbellPortCombo.Size = new System.Drawing.Size (50, 21);
			this.doorbellPortCombo.TabIndex = 23;
			// 
			// motionSensorPortCombo
			// 
			this.motionSensorPortCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.motionSensorPortCombo.FormattingEnabled = true;
			this.motionSensorPortCombo.Items.AddRange (new object[] {
				"0",
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7"});
			this.motionSensorPortCombo.Location = new System.Drawing.Point (123, 142);
			this.motionSensorPortCombo.Name = "motionSensorPortCombo";
			this.motionSensorPortCombo.Size = new System.Drawing.Size (50, 21);
			this.motionSensorPortCombo.TabIndex = 22;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point (6, 172);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size (72, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "Doorbell input";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point (6, 145);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size (99, 13);
			this.label9.TabIndex = 8;
			this.label9.Text = "Motion sensor input";
			// 
			// doorMotorPortCombo
			// 
			this.doorMotorPortCombo.DisplayMember = "1";
			this.doorMotorPortCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.doorMotorPortCombo.FormattingEnabled = true;
			this.doorMotorPortCombo.Items.AddRange (new object[] {
				"0",
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7"});
			this.doorMotorPortCombo.Location = new System.Drawing.Point (123, 89);
			this.doorMotorPortCombo.Name = "doorMotorPortCombo";
			this.doorMotorPortCombo.Size = new System.Drawing.Size (50, 21);
			this.doorMotorPortCombo.TabIndex = 20;
			// 
			// doorMotorDelayField
			// 
			this.doorMotorDelayField.Location = new System.Drawing.Point (123, 116);
			this.doorMotorDelayField.Name = "doorMotorDelayField";
			this.doorMotorDelayField.Size = new System.Drawing.Size (50, 20);
			this.doorMotorDelayField.TabIndex = 21;
			this.doorMotorDelayField.Text = "1.0";
			this.doorMotorDelayField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// This field is parsed as a double on OK, so it uses the decimal filter rather than
			// the digits-only one.
			this.doorMotorDelayField.KeyPress += new KeyPressEventHandler (this.decimalField_KeyPress);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point (6, 119);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size (114, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "Door motor edge delay";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point (6, 92);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size (92, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Door motor output";
			// 
			// interfaceKitSerialField
			// 
			this.interfaceKitSerialField.Enabled = false;
			this.interfaceKitSerialField.Location = new System.Drawing.Point (239, 41);
			this.interfaceKitSerialField.Name = "interfaceKitSerialField";
			this.interfaceKitSerialField.Size = new System.Drawing.Size (80, 20);
			this.interfaceKitSerialField.TabIndex = 19;
			this.interfaceKitSerialField.Text = "31246";
			this.interfaceKitSerialField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// The digits-only filter matches the int.TryParse used on OK.
			this.interfaceKitSerialField.KeyPress += new KeyPressEventHandler (this.numericField_KeyPress);
			// 
			// interfaceKitSpecificRadio
			// 
			this.interfaceKitSpecificRadio.AutoSize = true;
			this.interfaceKitSpecificRadio.Location = new System.Drawing.Point (6, 42);
			this.interfaceKitSpecificRadio.Name = "interfaceKitSpecificRadio";
			this.interfaceKitSpecificRadio.Size = new System.Drawing.Size (227, 17);
			this.interfaceKitSpecificRadio.TabIndex = 18;
			this.interfaceKitSpecificRadio.Text = "Use specific InterfaceKit with serial number";
			this.interfaceKitSpecificRadio.UseVisualStyleBackColor = true;
			// Both radios in the pair share interfaceKit_RadioChanged, so the field's state
			// updates whichever one the user clicks.
			this.interfaceKitSpecificRadio.CheckedChanged += new System.EventHandler (this.interfaceKit_RadioChanged);
			// 
			// interfaceKitFirstRadio
			// 
			this.interfaceKitFirstRadio.AutoSize = true;
			// The initial state for the radio pair. ControlPanel_Load flips it only when
			// interfacekitfirst is false.
			this.interfaceKitFirstRadio.Checked = true;
			this.interfaceKitFirstRadio.Location = new System.Drawing.Point (6, 19);
			this.interfaceKitFirstRadio.Name = "interfaceKitFirstRadio";
			this.interfaceKitFirstRadio.Size = new System.Drawing.Size (150, 17);
			this.interfaceKitFirstRadio.TabIndex = 17;
			this.interfaceKitFirstRadio.TabStop = true;
			this.interfaceKitFirstRadio.Text = "Use first InterfaceKit found";
			this.interfaceKitFirstRadio.UseVisualStyleBackColor = true;
			this.interfaceKitFirstRadio.CheckedChanged += new System.EventHandler (this.interfaceKit_RadioChanged);
			// 
			// homeVideo
			// 
			this.homeVideo.Controls.Add (this.homeFrameRateSlowField);
			this.homeVideo.Controls.Add (this.label13);
			this.homeVideo.Controls.Add (this.label12);
			this.homeVideo.Controls.Add (this.homeCompressionPercent);
			this.homeVideo.Controls.Add (this.homeCompressionLabel);
			this.homeVideo.Controls.Add (this.label2);
			this.homeVideo.Controls.Add (this.label1);
			this.homeVideo.Controls.Add (this.homeCompressionSlider);
			this.homeVideo.Controls.Add (this.homeFrameRateFastField);
			this.homeVideo.Controls.Add (this.groupBox1);
			this.homeVideo.Location = new System.Drawing.Point (4, 22);
			this.homeVideo.Name = "homeVideo";
			this.homeVideo.Padding = new System.Windows.Forms.Padding (3);
			this.homeVideo.Size = new System.Drawing.Size (361, 392);
			this.homeVideo.TabIndex = 1;
			this.homeVideo.Text = "Video (Home)";
			this.homeVideo.UseVisualStyleBackColor = true;
			// 
			// homeFrameRateSlowField
			// 
			this.homeFrameRateSlowField.Location = new System.Drawing.Point (204, 217);
			this.homeFrameRateSlowField.Name = "homeFrameRateSlowField";
			this.homeFrameRateSlowField.Size = new System.Drawing.Size (50, 20);
			this.homeFrameRateSlowField.TabIndex = 28;
			this.homeFrameRateSlowField.Text = "0.333";
			this.homeFrameRateSlowField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.homeFrameRateSlowField.KeyPress += new KeyPressEventHandler (this.decimalField_KeyPress);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point (260, 220);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size (21, 13);
			this.label13.TabIndex = 8;
			this.label13.Text = "fps";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point (103, 220);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size (95, 13);
			this.label12.TabIndex = 7;
			this.label12.Text = "Ambient frame rate";
			// 
			// homeCompressionPercent
			// 
			this.homeCompressionPercent.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.homeCompressionPercent.AutoSize = true;
			this.homeCompressionPercent.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.homeCompressionPercent.Location = new System.Drawing.Point (318, 104);
			this.homeCompressionPercent.Name = "homeCompressionPercent";
			this.homeCompressionPercent.Size = new System.Drawing.Size (30, 13);
			this.homeCompressionPercent.TabIndex = 6;
			this.homeCompressionPercent.Text = "50%";
			this.homeCompressionPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// homeCompressionLabel
			// 
			this.homeCompressionLabel.AutoSize = true;
			this.homeCompressionLabel.Location = new System.Drawing.Point (3, 104);
			this.homeCompressionLabel.Name = "homeCompressionLabel";
			this.homeCompressionLabel.Size = new System.Drawing.Size (97, 13);
			this.homeCompressionLabel.TabIndex = 5;
			this.homeCompressionLabel.Text = "JPEG Compression";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point (260, 194);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size (21, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "fps";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point (79, 194);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size (119, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Conversation frame rate";
			// 
			// homeCompressionSlider
			// 
			this.homeCompressionSlider.Location = new System.Drawing.Point (6, 120);
			// Maximum is set before Value. ControlPanel_Load later relies on this 0 to 100 range
			// when it assigns the stored compression.
			this.homeCompressionSlider.Maximum = 100;
			this.homeCompressionSlider.Name = "homeCompressionSlider";
			this.homeCompressionSlider.Size = new System.Drawing.Size (349, 45);
			this.homeCompressionSlider.TabIndex = 26;
			// One tick every 5 units over 0 to 100 gives 21 tick marks.
			this.homeCompressionSlider.TickFrequency = 5;
			// Matches the initial "50%" label. Both are replaced during Load.
			this.homeCompressionSlider.Value = 50;
			// Only Scroll is handled, so changes made in code update the label only through the
			// direct call in ControlPanel_Load.
			this.homeCompressionSlider.Scroll += new System.EventHandler (this.homeCompression_Scroll);
			// 
			// homeFrameRateFastField
			// 
			this.homeFrameRateFastField.Location = new System.Drawing.Point (204, 191);
			this.homeFrameRateFastField.Name = "homeFrameRateFastField";
			this.homeFrameRateFastField.Size = new System.Drawing.Size (50, 20);
			this.homeFrameRateFastField.TabIndex = 27;
			this.homeFrameRateFastField.Text = "15.0";
			this.homeFrameRateFastField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.homeFrameRateFastField.KeyPress += new KeyPressEventHandler (this.decimalField_KeyPress);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add (this.homeJPEGRadio);
			this.groupBox1.Controls.Add (this.homeRawRadio);
			this.groupBox1.Location = new System.Drawing.Point (6, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size (349, 65);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Video Encoding";
			// 
			// homeJPEGRadio
			// 
			this.homeJPEGRadio.AutoSize = true;
			// JPEG is checked by default, so ControlPanel_Load only needs to set the raw radio to
			// switch the pair.
			this.homeJPEGRadio.Checked = true;
			this.homeJPEGRadio.Location = new System.Drawing.Point (6, 42);
			this.homeJPEGRadio.Name = "homeJPEGRadio";
			this.homeJPEGRadio.Size = new System.Drawing.Size (115, 17);
			this.homeJPEGRadio.TabIndex = 25;
			this.homeJPEGRadio.TabStop = true;
			this.homeJPEGRadio.Text = "JPEG Compression";
			this.homeJPEGRadio.UseVisualStyleBackColor = true;
			this.homeJPEGRadio.CheckedChanged += new System.EventHandler (this.homeEncoding_RadioChanged);
			// 
			// homeRawRadio
			// 
			this.homeRawRadio.AutoSize = true;
			this.homeRawRadio.Location = new System.Drawing.Point (6, 19);
			this.homeRawRadio.Name = "homeRawRadio";
			this.homeRawRadio.Size = new System.Drawing.Size (221, 17);
			this.homeRawRadio.TabIndex = 24;
			this.homeRawRadio.Text = "No Compression (Raw frames transmitted)";
			this.homeRawRadio.UseVisualStyleBackColor = true;
			// Both home radios call homeEncoding_RadioChanged. One click therefore runs it twice:
			// once for the radio being unchecked and once for the one being checked.
			this.homeRawRadio.CheckedChanged += new System.EventHandler (this.homeEncoding_RadioChanged);
			// 
			// officeVideo
			// 
			this.officeVideo.Controls.Add (this.label16);
			this.officeVideo.Controls.Add (this.label15);
			this.officeVideo.Controls.Add (this.label14);
			this.officeVideo.Controls.Add (this.officeFrameRateSlowField);
			this.officeVideo.Controls.Add (this.officeCompressionPercent);
			this.officeVideo.Controls.Add (this.officeCompressionLabel);
			this.officeVideo.Controls.Add (this.label7);
			this.officeVideo.Controls.Add (this.label8);
			this.officeVideo.Controls.Add (this.officeCompressionSlider);
			this.officeVideo.Controls.Add (this.officeFrameRateFastField);
			this.officeVideo.Controls.Add (this.groupBox2);
			this.officeVideo.Location = new System.Drawing.Point (4, 22);
			this.officeVideo.Name = "officeVideo";
			this.officeVideo.Size = new System.Drawing.Size (361, 392);
			this.officeVideo.TabIndex = 3;
			this.officeVideo.Text = "Video (Office)";
			this.officeVideo.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point (3, 362);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size (0, 13);
			this.label16.TabIndex = 17;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point (103, 220);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size (95, 13);
			this.label15.TabIndex = 16;
			this.label15.Text = "Ambient frame rate";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point (260, 220);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size (21, 13);
			this.label14.TabIndex = 15;
			this.label14.Text = "fps";
			// 
			// officeFrameRateSlowField
			// 
			this.officeFrameRateSlowField.Location = new System.Drawing.Point (204, 217);
			this.officeFrameRateSlowField.Name = "officeFrameRateSlowField";
			this.officeFrameRateSlowField.Size = new System.Drawing.Size (50, 20);
			this.officeFrameRateSlowField.TabIndex = 33;
			this.officeFrameRateSlowField.Text = "0.333";
			this.officeFrameRateSlowField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.officeFrameRateSlowField.KeyPress += new KeyPressEventHandler (this.decimalField_KeyPress);
			// 
			// officeCompressionPercent
			// 
			this.officeCompressionPercent.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.officeCompressionPercent.AutoSize = true;
			this.officeCompressionPercent.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.officeCompressionPercent.Location = new System.Drawing.Point (318, 104);
			this.officeCompressionPercent.Name = "officeCompressionPercent";
			this.officeCompressionPercent.Size = new System.Drawing.Size (30, 13);
			this.officeCompressionPercent.TabIndex = 13;
			this.officeCompressionPercent.Text = "50%";
			this.officeCompressionPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// officeCompressionLabel
			// 
			this.officeCompressionLabel.AutoSize = true;
			this.officeCompressionLabel.Location = new System.Drawing.Point (3, 104);
			this.officeCompressionLabel.Name = "officeCompressionLabel";
			this.officeCompressionLabel.Size = new System.Drawing.Size (97, 13);
			this.officeCompressionLabel.TabIndex = 12;
			this.officeCompressionLabel.Text = "JPEG Compression";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point (260, 194);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size (21, 13);
			this.label7.TabIndex = 11;
			this.label7.Text = "fps";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point (79, 194);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size (119, 13);
			this.label8.TabIndex = 10;
			this.label8.Text = "Conversation frame rate";
			// 
			// officeCompressionSlider
			// 
			this.officeCompressionSlider.Location = new System.Drawing.Point (6, 120);
			// Same range as the home slider. ControlPanel_Load assigns officecompression to it
			// with the same range rule.
			this.officeCompressionSlider.Maximum = 100;
			this.officeCompressionSlider.Name = "officeCompressionSlider";
			this.officeCompressionSlider.Size = new System.Drawing.Size (349, 45);
			this.officeCompressionSlider.TabIndex = 31;
			this.officeCompressionSlider.TickFrequency = 5;
			this.officeCompressionSlider.Value = 50;
			this.officeCompressionSlider.Scroll += new System.EventHandler (this.officeCompression_Scroll);
			// 
			// officeFrameRateFastField
			// 
			this.officeFrameRateFastField.Location = new System.Drawing.Point (204, 191);
			this.officeFrameRateFastField.Name = "officeFrameRateFastField";
			this.officeFrameRateFastField.Size = new System.Drawing.Size (50, 20);
			this.officeFrameRateFastField.TabIndex = 32;
			this.officeFrameRateFastField.Text = "15.0";
			this.officeFrameRateFastField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.officeFrameRateFastField.KeyPress += new KeyPressEventHandler (this.decimalField_KeyPress);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add (this.officeJPEGRadio);
			this.groupBox2.Controls.Add (this.officeRawRadio);
			this.groupBox2.Location = new System.Drawing.Point (6, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size (349, 65);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Video Encoding";
			// 
			// officeJPEGRadio
			// 
			this.officeJPEGRadio.AutoSize = true;
			this.officeJPEGRadio.Checked = true;
			this.officeJPEGRadio.Location = new System.Drawing.Point (6, 42);
			this.officeJPEGRadio.Name = "officeJPEGRadio";
			this.officeJPEGRadio.Size = new System.Drawing.Size (115, 17);
			this.officeJPEGRadio.TabIndex = 30;
			this.officeJPEGRadio.TabStop = true;
			this.officeJPEGRadio.Text = "JPEG Compression";
			this.officeJPEGRadio.UseVisualStyleBackColor = true;
			this.officeJPEGRadio.CheckedChanged += new System.EventHandler (this.officeEncoding_RadioChanged);
			// 
			// officeRawRadio
			// 
			this.officeRawRadio.AutoSize = true;
			this.officeRawRadio.Location = new System.Drawing.Point (6, 19);
			this.officeRawRadio.Name = "officeRawRadio";
			this.officeRawRadio.Size = new System.Drawing.Size (221, 17);
			this.officeRawRadio.TabIndex = 29;
			this.officeRawRadio.Text = "No Compression (Raw frames transmitted)";
			this.officeRawRadio.UseVisualStyleBackColor = true;
			this.officeRawRadio.CheckedChanged += new System.EventHandler (this.officeEncoding_RadioChanged);
			// 
			// acceptButton
			// 
			this.acceptButton.Location = new System.Drawing.Point (225, 436);
			this.acceptButton.Name = "acceptButton";
			this.acceptButton.Size = new System.Drawing.Size (75, 23);
			this.acceptButton.TabIndex = 0;
			this.acceptButton.Text = "OK";
			this.acceptButton.UseVisualStyleBackColor = true;
			// This button has no DialogResult of its own, so only acceptButton_Click decides
			// whether the form closes.
			this.acceptButton.Click += new System.EventHandler (this.acceptButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point (306, 436);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size (75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// ControlPanel
			// 
			this.AcceptButton = this.acceptButton;
			// Font-based scaling from a 6 by 13 base font resizes the layout when the system font
			// differs from that size.
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			// Leaves room under the tab control: the tab control ends at 12 + 418 = 430, and the
			// buttons run from 436 to 459 inside a height of 471.
			this.ClientSize = new System.Drawing.Size (392, 471);
			this.Controls.Add (this.cancelButton);
			this.Controls.Add (this.acceptButton);
			this.Controls.Add (this.tabControl1);
			this.Name = "ControlPanel";
			this.Text = "MEdia Space Settings";
			// Wires ControlPanel_Load, so settings are read only after every control above exists.
			this.Load += new System.EventHandler (this.ControlPanel_Load);
			// ResumeLayout(false) lifts the suspension without an immediate layout pass. The
			// PerformLayout calls that follow run one pass per container.
			this.tabControl1.ResumeLayout (false);
			this.homePrefs.ResumeLayout (false);
			this.groupBox5.ResumeLayout (false);
			// Each container that holds auto-sized children gets a single layout pass after all
			// its children are set.
			this.groupBox5.PerformLayout ();
			this.groupBox4.ResumeLayout (false);
			this.groupBox4.PerformLayout ();
			this.groupBox3.ResumeLayout (false);
			this.groupBox3.PerformLayout ();
			this.officePrefs.ResumeLayout (false);
			this.groupBox6.ResumeLayout (false);
			this.groupBox6.PerformLayout ();
			this.homeVideo.ResumeLayout (false);
			this.homeVideo.PerformLayout ();
			((System.ComponentModel.ISupportInitialize) (this.homeCompressionSlider)).EndInit ();
			// The slider's EndInit, just above, ends the deferred range check, with Value 50
			// inside 0 to 100.
			this.groupBox1.ResumeLayout (false);
			this.groupBox1.PerformLayout ();
			this.officeVideo.ResumeLayout (false);
			this.officeVideo.PerformLayout ();
			((System.ComponentModel.ISupportInitialize) (this.officeCompressionSlider)).EndInit ();
			this.groupBox2.ResumeLayout (false);
			this.groupBox2.PerformLayout ();
			// The form's own layout resumes last, after all its children are finished.
			this.ResumeLayout (false);
		}
		#endregion
	}
}
