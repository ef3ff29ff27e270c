/*
 * Implements a selector of three side-by-side buttons held in a docked flow panel, where one
 * button is painted in the highlight colour of the current ColorStyle and the others are painted
 * white. The constructor, a button click, the ClickButtonIndex setter and the StyleColor setter
 * all route through colorChanges, which both repaints the buttons and records the selected
 * position in clickButtonIndex. A click also raises ClickEvent, passing the button's position as
 * the sender. Button sizes are recomputed whenever the panel resizes, so the three buttons and
 * their margins fill exactly one row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PCIRMeter;

namespace LibControls
{
    public partial class SortControl : UserControl
    {
        #region 变量
        /// <summary>
        /// Position (0, 1 or 2) of the highlighted button in flowLayoutPanel1.Controls, which
        /// matches the order the buttons were added in InitializeComponent; colorChanges rewrites
        /// it from IndexOf.
        /// </summary>
        private int clickButtonIndex = 0;
        #endregion 变量

        #region 事件
        /// <summary>
        /// 接收点击的那个
        /// </summary>
        /// <param name="sender">点击了哪个控件</param>
        /// <param name="e">点击事件</param>
        public delegate void ClickDelegateEvent(object sender, EventArgs e);
        /// <summary>
        /// 点击事件
        /// </summary>
        public event ClickDelegateEvent ClickEvent;
        #endregion 事件

        #region 颜色改变事件
        public delegate void ColorStyleChangeEvents(object sender, EventArgs e);
        /// <summary>
        /// 色彩改变事件
        /// </summary>
        public event ColorStyleChangeEvents ColorStyleChangeEvent;
        #endregion 颜色改变事件

        #region 属性
        /// <summary>
        /// 哪个按钮被选中
        /// 0 1 2哪个按钮被按下了值就是几
        /// </summary>
        [Category("CControls")]
        [Description("被选中的项目:0,1,2")]
        public int ClickButtonIndex
        {
            get 
            {
                return clickButtonIndex;
            }
            set 
            {
                // Only a new value repaints. For example, setting 5 while 1 is selected resets the
                // index to 0, shows the message box and highlights the first button; setting 5
                // while 0 is selected does the same, because 5 still differs from 0.
                if (value != clickButtonIndex)
                {
                    //判定有效数据 
                    if (value > 2 || value < 0)
                    {
                        clickButtonIndex = 0;
                        System.Windows.Forms.MessageBox.Show("值无效只接受0-2三个数");
                    }
                    else
                    {
                        clickButtonIndex = value;
                    }
                    // colorChanges sets clickButtonIndex again from IndexOf, which yields the same
                    // number because panel order and index agree.
                    colorChanges((CButtonEx)(flowLayoutPanel1.Controls[clickButtonIndex]));
                }
                else
                {
                    // Assigning the same index does nothing visible; no repaint happens.
                    clickButtonIndex = value;
                }
            }
        }
        /// <summary>
        ///  窗口色彩风格
        /// </summary>
        [Category("CControls")]
        [Description("已定颜色风格")]
        public ColorStyle StyleColor
        {
            get { return styleColor; }
            set 
            {
                // A changed style repaints all three buttons and keeps the current selection,
                // using the stored index to pick the highlighted one.
                if (value != styleColor)
                {
                    styleColor = value;
                    colorChanges((CButtonEx)(flowLayoutPanel1.Controls[clickButtonIndex]));
                }
                else 
                {
                    styleColor = value;
                }
            }
        }
        //风格色彩
        private ColorStyle styleColor;
        /// <summary>
        /// 三个按键被单个控件占用后的宽度
        /// </summary>
        private float widthForButton;
        #endregion 属性

        #region 构造函数
        public SortControl()
        {
            InitializeComponent();
            #region 间隔
            // Horizontal margins add up to 2+1 + 1+1 + 1+2 = 8 pixels, and vertical margins to 2+2
            // = 4; these are the 8 and 4 subtracted in the size calculation below.
            cButtonEx_one.Margin = new Padding(2, 2, 1, 2);
            cButtonEx_two.Margin = new Padding(1, 2, 1, 2);
            cButtonEx_3.Margin = new Padding(1, 2, 2, 2);
            #endregion 间隔
            #region 尺寸计算
            // With the designer width of 476 and height of 80: (476 - 8) / 3 = 156, so each button
            // is 156x76 and 3*156 + 8 = 476 fills one row. When the width is not divisible by 3,
            // the cast truncates and the spare pixels stay unused, so no button wraps to a second
            // row.
            widthForButton = (flowLayoutPanel1.Width - 8) / 3.0f;
            cButtonEx_one.Size = cButtonEx_two.Size  = cButtonEx_3.Size = 
                new Size((int)widthForButton, flowLayoutPanel1.Height - 4);
            #endregion 尺寸计算
            #region 颜色
            //外围背景
            flowLayoutPanel1.BackColor = this.BackColor;
            //选中的项目
            colorChanges(cButtonEx_one);
            #endregion 颜色
            // Runs after InitializeComponent so that the texts looked up by key replace the
            // designer's literal button texts.
            settingLang();
        }
        private void settingLang()
        {
            cButtonEx_one.Text = LangSub.thisLangString("SortControl_cButtonEx_one");
            cButtonEx_two.Text = LangSub.thisLangString("SortControl_cButtonEx_two");
            cButtonEx_3.Text = LangSub.thisLangString("SortControl_cButtonEx_3");
        }

        [Category("CControls")]
        [Description("语言类型 0中文 1英文")]
        [DefaultValue(0)]
        public int LangSort
        {
            get
            {
                return langSort;
            }
            set
            {
                // Stores the value, then reapplies the three button texts through settingLang
                // using its fixed keys.
                langSort = value;
                settingLang();
            }
        }
        private int langSort = 0;
        #endregion 构造函数

        #region 给控件的事件
        /// <summary>
        /// Same formula as in the constructor. Because the panel is docked with Fill, this runs
        /// whenever the control itself is resized.
        /// </summary>
        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
             widthForButton = (flowLayoutPanel1.Width - 8) / 3.0f;
             cButtonEx_one.Size = cButtonEx_two.Size = cButtonEx_3.Size = 
                 new Size((int)widthForButton, flowLayoutPanel1.Height - 4);
        }
        private void cButtonEx_Click(object sender, EventArgs e)
        {
            // This handler is wired only to the three buttons in InitializeComponent, so sender is
            // one of them.
            CButtonEx cbtn = sender as CButtonEx;
            //颜色
            colorChanges(cbtn);
            //事件
            if (ClickEvent != null)
            {
                // Button names are distinct, so exactly one of the checks below matches; -1 would
                // remain only for a sender with some other name.
                int senderFlag = -1;
                //0 被按下
                if (cbtn.Name == cButtonEx_one.Name)
                {
                    senderFlag = 0;
                }
                //1 被按下
                if (cbtn.Name == cButtonEx_two.Name)
                {
                    senderFlag = 1;
                }
                //2 被按下
                if (cbtn.Name == cButtonEx_3.Name)
                {
                    senderFlag = 2;
                }
                //触发
                this.ClickEvent(senderFlag, e);
            }
        }
        /// <summary>
        /// Repaints every CButtonEx in the panel for the current styleColor: all buttons get the
        /// style's border colour, the button passed in gets the style's highlight background, and
        /// the rest get white.
        /// </summary>
        private void colorChanges(CButtonEx cbtn)
        {
            //放在一个视窗里的控件位置
            clickButtonIndex = flowLayoutPanel1.Controls.IndexOf(cbtn);
            //遍历视窗里面的控件
            foreach (Control c in this.flowLayoutPanel1.Controls)
            {
                // Exact type match, so a control derived from CButtonEx would not be repainted.
                if (c.GetType() == typeof(CButtonEx))
                {
                    CButtonEx btn = c as CButtonEx;
                    //风格   
                    switch (styleColor)
                    {
                        #region 风格
                        case ColorStyle.WhiteBlackGreen:
                            {
                                btn.BorderColor = CControlsStyle.color_Black;

                                // The selected button is identified by Name rather than by
                                // reference; this works because the three names differ.
                                if (btn.Name != cbtn.Name)
                                {
                                    btn.BackColor = CControlsStyle.color_White;
                                }
                                else
                                {
                                    cbtn.BackColor = CControlsStyle.color_Green;
                                }
                            }
                            break;
                        case ColorStyle.WhiteBlackBlue:
                            {
                                btn.BorderColor = CControlsStyle.color_Black;

                                if (btn.Name != cbtn.Name)
                                {
                                    btn.BackColor = CControlsStyle.color_White;
                                }
                                else
                                {
                                    cbtn.BackColor = CControlsStyle.color_Blue1;
                                }
                            }
                            break;
                        case ColorStyle.WhiteBlueOrange:
                            {
                                btn.BorderColor = CControlsStyle.color_Blue2;
                                if (btn.Name != cbtn.Name)
                                {
                                    btn.BackColor = CControlsStyle.color_White;
                                }
                                else
                                {
                                    cbtn.BackColor = CControlsStyle.color_Orange;
                                }
                            }
                            break;
                        case ColorStyle.WhiteBlackDarkBlue:
                             {
                                btn.BorderColor = CControlsStyle.color_Black;

                                if (btn.Name != cbtn.Name)
                                {
                                    btn.BackColor = CControlsStyle.color_White;
                                }
                                else
                                {
                                    cbtn.BackColor = CControlsStyle.color_DarkBlue;
                                }
                            }
                             break;
                        case ColorStyle.WhiteLightGreenOrange:
                            {
                                btn.BorderColor = CControlsStyle.color_Blue3;
                                if (btn.Name != cbtn.Name)
                                {
                                    btn.BackColor = CControlsStyle.color_White;
                                }
                                else
                                {
                                    cbtn.BackColor = CControlsStyle.color_LightOrange;
                                }
                            }
                            break;
                        #endregion 风格
                        // An unlisted style leaves every colour unchanged, although
                        // clickButtonIndex has already been updated above.
                        default:
                            break;
                    }
                }
            }
        }
        void cButtonEx_BackColorChanged(object sender, EventArgs e)
        {
        }
        #endregion 给控件的事件

        private void SortControl_Load(object sender, EventArgs e)
        {

        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // The panel covers the whole control, so copying the colour onto the panel is what
            // makes the control's BackColor visible around the buttons; the constructor does the
            // same copy once at startup.
            flowLayoutPanel1.BackColor = this.BackColor;
        }
    }
}
