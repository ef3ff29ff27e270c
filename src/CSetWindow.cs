/*
 * Borderless settings dialog for language, length unit, temperature unit and colour style. It
 * fades itself in on a 2 ms timer and fades out again after OK or Cancel. Changing the language
 * combo calls initLang at once, which updates the shared LangSub.THIS_LANG and the thread UI
 * culture and relocalises every control. Cancel restores the language that was saved at
 * construction. OK stores the language and style and raises SavedChangeEventsHandler, so
 * subscribers can read Length, Temperature and StyleColor. The style combo drives StyleColor,
 * which recolours the other combos, the buttons and the separator lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using PCIRMeter;

namespace LibControls
{
    public class CSetWindow : Form
    {
        /// <summary>
        /// Language in effect when the dialog was built. Cancel puts it back, because language
        /// changes are applied live.
        /// </summary>
        private LANGTYPE oldLang;
        private LengthEnum _length;
        private TemperatureEnum _temperature;
        /// <summary>
        /// Once true, timer ticks fade this form out and close it instead of fading it in.
        /// </summary>
        private bool isclose;
        private ColorStyle styleColor;
        private IContainer components;
        private Label label_lang;
        private Label label_temp;
        private Label label_l;
        private Label label_color;
        private Panel panel1;
        private CColorComboBox cColorComboBox_styleSort;
        private CColorComboBox cColorComboBox_Length;
        private CButtonEx cButtonEx_yes;
        private System.Windows.Forms.Timer timer1;
        private ImageList imageList1;
        private CColorComboBox cColorComboBox_Temperature;
        private CColorComboBox cColorComboBox_lang;
        private CButtonEx cButtonEx_cancel;

        /// <summary>
        /// Raised only from the OK handler, after the language and style fields have been stored.
        /// </summary>
        public event EventHandler SavedChangeEventsHandler;

        public CSetWindow()
        {
            this.InitializeComponent();
            // Starts fully transparent; timer1, enabled in InitializeComponent, raises it to 1.
            base.Opacity = 0.0;
            this.cColorComboBox_Temperature.SelectedIndex = 0;
            this.cColorComboBox_Length.SelectedIndex = 0;
            this.cColorComboBox_styleSort.SelectedIndex = 0;
            // Setting the selection raises the change handler, which may already run initLang. The
            // explicit call below makes sure it runs even if the index did not change.
            this.cColorComboBox_lang.SelectedIndex = (int) LangSub.THIS_LANG;
            this.oldLang = LangSub.THIS_LANG;
            this.initLang();
        }

        /// <summary>
        /// This constructor only builds the components and hides the form. It selects no items and
        /// records no oldLang.
        /// </summary>
        public CSetWindow(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            base.Opacity = 0.0;
        }

        private void ApplyResource()
        {
            // Resources are looked up for the current UI culture, so initLang sets
            // CurrentUICulture before calling this.
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CSetWindow));
            foreach (Control control in this.Controls)
            {
                manager.ApplyResources(control, control.Name);
                // Nested controls are only reapplied for panel1. That covers cColorComboBox_lang,
                // which lives inside the panel.
                if (control.Name == this.panel1.Name)
                {
                    foreach (Control panelControl in control.Controls)
                    {
                        manager.ApplyResources(panelControl, panelControl.Name);
                    }
                }
            }
        }

        /// <summary>
        /// A non-zero updown gives the style's secondary colour for the pressed look. Zero restores
        /// the main colour. The pairs match CCheckBox's addColor and mainStyleColor. Unlisted
        /// styles leave the button as it is.
        /// </summary>
        private void buttonColor(CButtonEx btn, int updown)
        {
            switch (this.styleColor)
            {
                case ColorStyle.WhiteBlackGreen:
                    if (updown != 0)
                    {
                        btn.BackColor = CControlsStyle.color_Black;
                    }
                    else
                    {
                        btn.BackColor = CControlsStyle.color_Green;
                    }
                    break;

                case ColorStyle.WhiteBlackBlue:
                    if (updown != 0)
                    {
                        btn.BackColor = CControlsStyle.color_Black;
                    }
                    else
                    {
                        btn.BackColor = CControlsStyle.color_Blue1;
                    }
                    break;

                case ColorStyle.WhiteBlueOrange:
                    if (updown != 0)
                    {
                        btn.BackColor = CControlsStyle.color_Blue2;
                    }
                    else
                    {
                        btn.BackColor = CControlsStyle.color_Orange;
                    }
                    break;

                case ColorStyle.WhiteBlackDarkBlue:
                    if (updown != 0)
                    {
                        btn.BackColor = CControlsStyle.color_Black;
                    }
                    else
                    {
                        btn.BackColor = CControlsStyle.color_DarkBlue;
                    }
                    break;

                case ColorStyle.WhiteLightGreenOrange:
                    if (updown != 0)
                    {
                        btn.BackColor = CControlsStyle.color_Blue3;
                    }
                    else
                    {
                        btn.BackColor = CControlsStyle.color_LightOrange;
                    }
                    break;
            }
        }

        private void cButtonEx_cancel_Click(object sender, EventArgs e)
        {
            // If this changes the selection, the change handler reruns initLang, which writes the
            // old language back into LangSub and the UI culture.
            this.cColorComboBox_lang.SelectedIndex = (int) this.oldLang;
            this.isclose = true;
            // Starts the fade-out; timer1_Tick closes the form when it finishes.
            this.timer1.Start();
        }

        private void cButtonEx_yes_Click(object sender, EventArgs e)
        {
            // The language is stored again here, and the style is cast from the style combo's
            // index, before subscribers are told.
            LangSub.THIS_LANG = (LANGTYPE) this.cColorComboBox_lang.SelectedIndex;
            this.styleColor = (ColorStyle) this.cColorComboBox_styleSort.SelectedIndex;
            if (SavedChangeEventsHandler != null)
            {
                SavedChangeEventsHandler(this, EventArgs.Empty);
            }
            this.isclose = true;
            this.timer1.Start();
        }

        private void cButtonEx_MouseDown(object sender, MouseEventArgs e)
        {
            // Both buttons share this handler, so the button is taken from sender.
            CButtonEx btn = sender as CButtonEx;
            this.buttonColor(btn, 1);
        }

        private void cButtonEx_MouseUp(object sender, MouseEventArgs e)
        {
            CButtonEx btn = sender as CButtonEx;
            this.buttonColor(btn, 0);
        }

        private void cButtonEx_Paint(object sender, PaintEventArgs e)
        {
        }

        private void cColorComboBox_lang_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.initLang();
        }

        private void cColorComboBox_Length_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._length = (LengthEnum) this.cColorComboBox_Length.SelectedIndex;
        }

        private void cColorComboBox_styleSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assignment runs right to left: the form's StyleColor is set first, which recolours
            // everything, then the style combo gets the same style. With three items, only the
            // first three ColorStyle values can be picked here.
            this.cColorComboBox_styleSort.StyleColor = this.StyleColor = (ColorStyle) this.cColorComboBox_styleSort.SelectedIndex;
        }

        private void cColorComboBox_Temperature_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._temperature = (TemperatureEnum) this.cColorComboBox_Temperature.SelectedIndex;
        }

        /// <summary>
        /// Returns the fixed unit symbol, or an empty string for any other value. It is not
        /// localised.
        /// </summary>
        public string ConvertLengthEnumToString(LengthEnum e)
        {
            switch (e)
            {
                case LengthEnum.m:
                    return "m";

                case LengthEnum.ft:
                    return "ft";
            }
            return "";
        }

        public string ConvertTemperatureEnumToString(TemperatureEnum e)
        {
            switch (e)
            {
                case TemperatureEnum.Celsius:
                    return "Celsius";

                case TemperatureEnum.Fahrenheit:
                    return "Fahrenheit";

                case TemperatureEnum.Kelvin:
                    return "Kelvin";
            }
            return "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void initLang()
        {
            // The global language follows the combo index straight away, before OK is clicked.
            LangSub.THIS_LANG = (LANGTYPE) this.cColorComboBox_lang.SelectedIndex;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(LangSub.langFlag());
            this.ApplyResource();
            // Runs after ApplyResource, because ApplyResource would otherwise reset these item
            // texts to the resource strings.
            this.cColorComboBox_styleSort.Items[0] = LangSub.thisLangString("set_CoolGreen");
            this.cColorComboBox_styleSort.Items[1] = LangSub.thisLangString("set_CoolBlue");
            this.cColorComboBox_styleSort.Items[2] = LangSub.thisLangString("set_DarkGreen");
            this.cColorComboBox_Length.Items[0] = LangSub.thisLangString("set_m");
            this.cColorComboBox_Length.Items[1] = LangSub.thisLangString("set_ft");
            this.cColorComboBox_Temperature.Items[0] = LangSub.thisLangString("set_Celsius");
            this.cColorComboBox_Temperature.Items[1] = LangSub.thisLangString("set_Fahrenheit");
            this.cColorComboBox_Temperature.Items[2] = LangSub.thisLangString("set_Kelvin");
        }

        public void InitialTemperatureControl(TemperatureEnum e)
        {
            int index = (int) e;
            // The bound matches the three temperature items. The same pattern in the next two
            // methods uses two length items and three style items.
            if (index < 3)
            {
                this.cColorComboBox_Temperature.SelectedIndex = index;
            }
        }

        public void InitLengthControl(LengthEnum e)
        {
            int index = (int) e;
            if (index < 2)
            {
                this.cColorComboBox_Length.SelectedIndex = index;
            }
        }

        public void InitSkinControl(int StyleIndex)
        {
            if (StyleIndex < 3)
            {
                this.cColorComboBox_styleSort.SelectedIndex = StyleIndex;
            }
        }

        /// <summary>
        /// Builds the controls and loads localised text and layout from the form's resources. The
        /// form's BackColor equals its TransparencyKey (black), so plain background areas are
        /// see-through. The buttons use ForeColor (1, 1, 1), which is not exactly black, so their
        /// text is not keyed out. timer1 is enabled here with a 2 ms interval, so fading begins as
        /// soon as the form exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CSetWindow));
            this.label_lang = new Label();
            this.label_temp = new Label();
            this.label_l = new Label();
            this.label_color = new Label();
            this.panel1 = new Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new ImageList(this.components);
            this.cColorComboBox_Temperature = new CColorComboBox(this.components);
            this.cColorComboBox_lang = new CColorComboBox(this.components);
            this.cButtonEx_yes = new CButtonEx(this.components);
            this.cColorComboBox_Length = new CColorComboBox(this.components);
            this.cColorComboBox_styleSort = new CColorComboBox(this.components);
            this.cButtonEx_cancel = new CButtonEx(this.components);
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.label_lang, "label_lang");
            this.label_lang.BackColor = Color.Transparent;
            this.label_lang.ForeColor = Color.DimGray;
            this.label_lang.Name = "label_lang";
            manager.ApplyResources(this.label_temp, "label_temp");
            this.label_temp.BackColor = Color.Transparent;
            this.label_temp.ForeColor = Color.DimGray;
            this.label_temp.Name = "label_temp";
            manager.ApplyResources(this.label_l, "label_l");
            this.label_l.BackColor = Color.Transparent;
            this.label_l.ForeColor = Color.DimGray;
            this.label_l.Name = "label_l";
            manager.ApplyResources(this.label_color, "label_color");
            this.label_color.BackColor = Color.Transparent;
            this.label_color.ForeColor = Color.DimGray;
            this.label_color.Name = "label_color";
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.cColorComboBox_lang);
            manager.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.timer1.Enabled = true;
            this.timer1.Interval = 2;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.imageList1.ImageStream = (ImageListStreamer) manager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "55.png");
            this.imageList1.Images.SetKeyName(1, "44.png");
            this.imageList1.Images.SetKeyName(2, "33.png");
            this.imageList1.Images.SetKeyName(3, "22.png");
            this.imageList1.Images.SetKeyName(4, "11.png");
            this.cColorComboBox_Temperature.BackColor = Color.FromArgb(230, 0xe4, 0xe4);
            this.cColorComboBox_Temperature.DrawMode = DrawMode.OwnerDrawVariable;
            this.cColorComboBox_Temperature.DropDownStyle = ComboBoxStyle.DropDownList;
            manager.ApplyResources(this.cColorComboBox_Temperature, "cColorComboBox_Temperature");
            this.cColorComboBox_Temperature.ForeColor = Color.Black;
            this.cColorComboBox_Temperature.FormattingEnabled = true;
            this.cColorComboBox_Temperature.IsShowBorder = true;
            this.cColorComboBox_Temperature.Items.AddRange(new object[] { manager.GetString("cColorComboBox_Temperature.Items"), manager.GetString("cColorComboBox_Temperature.Items1"), manager.GetString("cColorComboBox_Temperature.Items2") });
            this.cColorComboBox_Temperature.MyImageList = null;
            this.cColorComboBox_Temperature.Name = "cColorComboBox_Temperature";
            this.cColorComboBox_Temperature.StyleColor = ColorStyle.WhiteBlackGreen;
            this.cColorComboBox_Temperature.SelectedIndexChanged += new EventHandler(this.cColorComboBox_Temperature_SelectedIndexChanged);
            this.cColorComboBox_lang.BackColor = Color.FromArgb(230, 0xe4, 0xe4);
            this.cColorComboBox_lang.DrawMode = DrawMode.OwnerDrawVariable;
            this.cColorComboBox_lang.DropDownStyle = ComboBoxStyle.DropDownList;
            manager.ApplyResources(this.cColorComboBox_lang, "cColorComboBox_lang");
            this.cColorComboBox_lang.ForeColor = Color.Black;
            this.cColorComboBox_lang.FormattingEnabled = true;
            this.cColorComboBox_lang.IsShowBorder = true;
            this.cColorComboBox_lang.Items.AddRange(new object[] { manager.GetString("cColorComboBox_lang.Items"), manager.GetString("cColorComboBox_lang.Items1") });
            this.cColorComboBox_lang.MyImageList = null;
            this.cColorComboBox_lang.Name = "cColorComboBox_lang";
            this.cColorComboBox_lang.StyleColor = ColorStyle.WhiteBlackGreen;
            this.cColorComboBox_lang.SelectedIndexChanged += new EventHandler(this.cColorComboBox_lang_SelectedIndexChanged);
            this.cButtonEx_yes.BackColor = CControlsStyle.color_Green;
            this.cButtonEx_yes.BorderColor = Color.Empty;
            this.cButtonEx_yes.DialogResult = DialogResult.OK;
            manager.ApplyResources(this.cButtonEx_yes, "cButtonEx_yes");
            this.cButtonEx_yes.ForeColor = Color.FromArgb(1, 1, 1);
            this.cButtonEx_yes.Name = "cButtonEx_yes";
            this.cButtonEx_yes.UseVisualStyleBackColor = false;
            this.cButtonEx_yes.Click += new EventHandler(this.cButtonEx_yes_Click);
            this.cButtonEx_yes.Paint += new PaintEventHandler(this.cButtonEx_Paint);
            this.cButtonEx_yes.MouseDown += new MouseEventHandler(this.cButtonEx_MouseDown);
            this.cButtonEx_yes.MouseUp += new MouseEventHandler(this.cButtonEx_MouseUp);
            this.cColorComboBox_Length.BackColor = Color.FromArgb(230, 0xe4, 0xe4);
            this.cColorComboBox_Length.DrawMode = DrawMode.OwnerDrawVariable;
            this.cColorComboBox_Length.DropDownStyle = ComboBoxStyle.DropDownList;
            manager.ApplyResources(this.cColorComboBox_Length, "cColorComboBox_Length");
            this.cColorComboBox_Length.ForeColor = Color.Black;
            this.cColorComboBox_Length.FormattingEnabled = true;
            this.cColorComboBox_Length.IsShowBorder = true;
            this.cColorComboBox_Length.Items.AddRange(new object[] { manager.GetString("cColorComboBox_Length.Items"), manager.GetString("cColorComboBox_Length.Items1") });
            this.cColorComboBox_Length.MyImageList = null;
            this.cColorComboBox_Length.Name = "cColorComboBox_Length";
            this.cColorComboBox_Length.StyleColor = ColorStyle.WhiteBlackGreen;
            this.cColorComboBox_Length.SelectedIndexChanged += new EventHandler(this.cColorComboBox_Length_SelectedIndexChanged);
            this.cColorComboBox_styleSort.BackColor = Color.FromArgb(230, 0xe4, 0xe4);
            this.cColorComboBox_styleSort.DrawMode = DrawMode.OwnerDrawVariable;
            this.cColorComboBox_styleSort.DropDownStyle = ComboBoxStyle.DropDownList;
            manager.ApplyResources(this.cColorComboBox_styleSort, "cColorComboBox_styleSort");
            this.cColorComboBox_styleSort.ForeColor = Color.Black;
            this.cColorComboBox_styleSort.FormattingEnabled = true;
            this.cColorComboBox_styleSort.IsShowBorder = true;
            this.cColorComboBox_styleSort.Items.AddRange(new object[] { manager.GetString("cColorComboBox_styleSort.Items"), manager.GetString("cColorComboBox_styleSort.Items1"), manager.GetString("cColorComboBox_styleSort.Items2") });
            this.cColorComboBox_styleSort.MyImageList = null;
            this.cColorComboBox_styleSort.Name = "cColorComboBox_styleSort";
            this.cColorComboBox_styleSort.StyleColor = ColorStyle.WhiteBlackGreen;
            this.cColorComboBox_styleSort.SelectedIndexChanged += new EventHandler(this.cColorComboBox_styleSort_SelectedIndexChanged);
            this.cButtonEx_cancel.BackColor = CControlsStyle.color_Green;
            this.cButtonEx_cancel.BorderColor = Color.Empty;
            this.cButtonEx_cancel.DialogResult = DialogResult.Cancel;
            manager.ApplyResources(this.cButtonEx_cancel, "cButtonEx_cancel");
            this.cButtonEx_cancel.ForeColor = Color.FromArgb(1, 1, 1);
            this.cButtonEx_cancel.Name = "cButtonEx_cancel";
            this.cButtonEx_cancel.UseVisualStyleBackColor = false;
            this.cButtonEx_cancel.Click += new EventHandler(this.cButtonEx_cancel_Click);
            this.cButtonEx_cancel.Paint += new PaintEventHandler(this.cButtonEx_Paint);
            this.cButtonEx_cancel.MouseDown += new MouseEventHandler(this.cButtonEx_MouseDown);
            this.cButtonEx_cancel.MouseUp += new MouseEventHandler(this.cButtonEx_MouseUp);
            this.BackColor = Color.Black;
            manager.ApplyResources(this, "$this");
            base.Controls.Add(this.cColorComboBox_Temperature);
            base.Controls.Add(this.cButtonEx_yes);
            base.Controls.Add(this.cButtonEx_cancel);
            base.Controls.Add(this.cColorComboBox_Length);
            base.Controls.Add(this.cColorComboBox_styleSort);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.label_color);
            base.Controls.Add(this.label_l);
            base.Controls.Add(this.label_temp);
            base.Controls.Add(this.label_lang);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "CSetWindow";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.TransparencyKey = Color.Black;
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Same effect as InitSkinControl: it selects the style, and the combo's handler applies
        /// it.
        /// </summary>
        public void SetFormStyle(int styleIndex)
        {
            if (styleIndex < 3)
            {
                this.cColorComboBox_styleSort.SelectedIndex = styleIndex;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Fading in adds 0.025 per tick, so about 40 ticks take the form from 0 to fully
            // opaque.
            if ((this.Opacity < 1.0) && !this.isclose)
            {
                this.Opacity += 0.025;
            }
            else if (this.isclose)
            {
                if (this.Opacity > 0.0)
                {
                    this.Opacity -= 0.1;
                }
                // While closing, the first open application form is brought back up by 0.05 per
                // tick. From 0.5 that takes about ten ticks, by which point this form has reached
                // 0. If that form is already at 1 on the first closing tick, the dialog closes at
                // once.
                if (Application.OpenForms[0].Opacity < 1.0)
                {
                    Application.OpenForms[0].Opacity += 0.05;
                }
                else
                {
                    this.timer1.Stop();
                    this.Close();
                }
            }
            else
            {
                // Fade-in is complete, so the timer stops until OK or Cancel restarts it.
                this.timer1.Stop();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Releasing capture and posting a caption move lets a press anywhere on the borderless
            // form drag it.
            CControlsStyle.ReleaseCapture();
            CControlsStyle.SendMessage(base.Handle, CControlsStyle.WM_SYSCOMMAND, CControlsStyle.SC_MOVE + CControlsStyle.HTCAPTION, 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // Draws three 2 px separators from x 20 to 430 at y 90, 153 and 216, 63 px apart, in
            // the style's main colour. Other styles get no lines.
            switch (this.styleColor)
            {
                case ColorStyle.WhiteBlackGreen:
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_Green, 2f), 20f, 90f, 430f, 90f);
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_Green, 2f), 20f, 153f, 430f, 153f);
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_Green, 2f), 20f, 216f, 430f, 216f);
                    return;

                case ColorStyle.WhiteBlackBlue:
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_Blue1, 2f), 20f, 90f, 430f, 90f);
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_Blue1, 2f), 20f, 153f, 430f, 153f);
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_Blue1, 2f), 20f, 216f, 430f, 216f);
                    return;

                case ColorStyle.WhiteBlueOrange:
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_Orange, 2f), 20f, 90f, 430f, 90f);
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_Orange, 2f), 20f, 153f, 430f, 153f);
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_Orange, 2f), 20f, 216f, 430f, 216f);
                    return;

                case ColorStyle.WhiteBlackDarkBlue:
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_DarkBlue, 2f), 20f, 90f, 430f, 90f);
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_DarkBlue, 2f), 20f, 153f, 430f, 153f);
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_DarkBlue, 2f), 20f, 216f, 430f, 216f);
                    return;

                case ColorStyle.WhiteLightGreenOrange:
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_LightOrange, 2f), 20f, 90f, 430f, 90f);
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_LightOrange, 2f), 20f, 153f, 430f, 153f);
                    e.Graphics.DrawLine(new Pen(CControlsStyle.color_LightOrange, 2f), 20f, 216f, 430f, 216f);
                    return;
            }
        }

        [Description("已定颜色风格"), Category("CControls")]
        public ColorStyle StyleColor
        {
            get
            {
                return this.styleColor;
            }
            set
            {
                if (value != this.styleColor)
                {
                    this.styleColor = value;
                }
                else
                {
                    this.styleColor = value;
                }
                // Runs even when the value is unchanged. It propagates the style to the three
                // other combos, resets both buttons to their unpressed colour and repaints the
                // children.
                this.cColorComboBox_lang.StyleColor = this.cColorComboBox_Length.StyleColor = this.cColorComboBox_Temperature.StyleColor = this.styleColor;
                this.buttonColor(this.cButtonEx_yes, 0);
                this.buttonColor(this.cButtonEx_cancel, 0);
                base.Invalidate(true);
            }
        }

        public LengthEnum Length
        {
            get
            {
                return this._length;
            }
            set
            {
                // Only stores the value. Use InitLengthControl to move the combo; Temperature
                // below works the same way.
                this._length = value;
            }
        }

        public TemperatureEnum Temperature
        {
            get
            {
                return this._temperature;
            }
            set
            {
                this._temperature = value;
            }
        }

        public delegate void SavedChangeEvents(object sender, EventArgs e);
    }
}
