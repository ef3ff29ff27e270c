/*
 * Gathers Win32 message, command, hit-test and window-style constants, user32 P/Invoke
 * declarations and a shared colour palette into one static class, next to drawing helpers for the
 * controls in this library. The two alpha helpers draw a bitmap through a GDI+ colour matrix that
 * changes only the alpha channel. RotateImage returns a new bitmap just large enough to hold the
 * rotated source. getStringLength measures display width, counting non-ASCII characters as two.
 * The only state is the writable colour fields, which CTabControl reads when it is built and when
 * it paints, so reassigning one changes later paints.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace LibControls
{
    // 实现WM_PAINT的重绘的有用消息常量
    public static class CControlsStyle
    {
        /*显示菜单项读取*/
        public const Int32 MF_REMOVE = 0x1000;

        /*最大化最小化菜单项读取*/
        public const Int32 SC_RESTORE = 0xF120;
        public const Int32 SC_MOVE = 0xF010;
        public const Int32 SC_SIZE = 0xF000;
        public const Int32 SC_MINIMIZE = 0xF020;
        public const Int32 SC_MAXIMIZE = 0xF030;
        public const Int32 SC_CLOSE = 0xF060;

        /*获取windows消息体*/
        public const Int32 WM_SYSCOMMAND = 0x112;/*获取系统菜单栏操作的如最小化、最大化*/
        public const Int32 WM_COMMAND = 0x111;/*初始化系统菜单方法*/

        //Constants for finding window handles.
        /*初始化系统菜单方法中的几个方法*/
        public const int GW_HWNDFIRST = 0;
        /// <summary>
        /// GetWindow relationship codes: GW_CHILD fetches a window's first child, GW_HWNDNEXT and
        /// GW_HWNDPREV step through siblings in Z order, and GW_OWNER fetches the owner window.
        /// </summary>
        public const int GW_HWNDLAST = 1;
        public const int GW_HWNDNEXT = 2;
        public const int GW_HWNDPREV = 3;
        public const int GW_OWNER = 4;
        public const int GW_CHILD = 5;

        /*鼠标拖动*/
        public const int WM_LBUTTONDOWN = 0x201;/*鼠标左键按下的消息标识符*/
        public const int WM_LBUTTONUP = 0x202;//鼠标左键弹起消息的标识符     
        public const int WM_LBUTTONDBLCLK = 0x203;//鼠标左键双击消息的标识符
        public const int WM_WINDOWPOSCHANGING = 0x46;//窗口位置即将改变的标识符

        /*窗体绘制消息*/
        public const int WM_PAINT = 0x000F;//窗体显示或重绘前的消息
        public const int WM_CREATE = 0x0001;//窗口被创建时发出的消息
        public const int WM_ACTIVATE = 0x0006;//激活窗体消息

        /*非客户区消息*/
        public const int WM_NCCREATE = 0x0081;//非客户区被创建时收到的第一个消息
        public const int WM_NCCALCSIZE = 0x0083;//计算非客户区的大小和位置
        public const int WM_NCPAINT = 0x0085;//绘制非客户区
        public const int WM_NCACTIVATE = 0x0086;//激活非客户区消息

        /*鼠标左键在非客户区的操作*/
        public const int WM_NCLBUTTONDOWN = 0x00a1;
        public const int WM_NCLBUTTONUP = 0x00a2;
        public const int WM_NCLBUTTONDBLCLK = 0x00a3;
        public const int WM_NCMOUSEMOVE = 0x00a0;

        /*强制显示标识符*/
        public const int WM_PRINT = 0x0317;//强制显示消息标识符

        /*窗口销毁与显示消息*/
        public const Int32 WM_DESTROY = 0x0002;//窗口销毁消息标识符
        public const Int32 WM_SHOWWINDOW = 0X0018;//窗口显示或隐藏消息标识符

        public const Int32 WM_SHARED_MENU = 0x01E2;  // Sent by a window with a shared menu to notify other windows that the current menu is the preferred menu for the window.

        public const Int32 HC_ACTION = 0;                
        public const Int32 WH_CALLWNDPROC = 4;           // This option lets Windows call our HookProc when messages are sent (intercepted) to a window
        public const Int32 GWL_WNDPROC = (-4);           //窗口过程地址的索引

        /*非客户区命中标识*/
        public const Int32 WM_NCHITTEST = 0x84;
        /// <summary>
        /// Answering WM_NCHITTEST with one of these values makes Windows treat the point as that
        /// border, corner or caption; returning HTCAPTION, for instance, lets the window be dragged
        /// from that point.
        /// </summary>
        public const Int32 HTLEFT = 10;                  // Left border.
        public const Int32 HTRIGHT = 11;                 // Right border.
        public const Int32 HTTOP = 12;                   // Top border.
        public const Int32 HTTOPLEFT = 13;               // Top-left corner.
        public const Int32 HTTOPRIGHT = 14;              // Top-right corner.
        public const Int32 HTBOTTOM = 15;                // Bottom border.
        public const Int32 HTBOTTOMLEFT = 16;            // Bottom-left corner.
        public const Int32 HTBOTTOMRIGHT = 17;           // Bottom-right corner.
        public const Int32 HTCAPTION = 2;

        /*系统菜单的位置标识*/
        public const Int32 WS_SYSMENU = 0x00080000;
        public const Int32 WS_SIZEBOX = 0x00040000;
        public const Int32 WS_MAXIMIZEBOX = 0x00010000;
        public const Int32 WS_MINIMIZEBOX = 0x00020000;

        /*非客户区命中测试值*/
        public const Int32 WM_FALSE = 0;
        public const Int32 WM_TRUE = 1;

        /// <summary>
        /// Class style bit that makes a window receive WM_LBUTTONDBLCLK rather than two ordinary
        /// button-down messages for a double click.
        /// </summary>
        public const Int32 CS_DBLCLKS = 8;



        /*释放鼠标捕获*/
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /*消息标识动作*/
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(
            IntPtr hwnd,          // 向拥有者发送的ID号,如果设置系统菜单方法是为发送的当前系统窗体ID
            int wMsg,             // 系统菜单标识符
            int wParam,           // 系统菜单标识的方法代号映射
            int lParam // 追加参数
            );

        /// <summary>
        /// HandleRef keeps the managed owner of the handle alive for the whole call. The int result
        /// is the 32-bit value stored at nIndex, such as the window procedure for GWL_WNDPROC.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(
            HandleRef hWnd,         // 窗口句柄
            int nIndex              // 要读取的值的索引
            );

        /// <summary>
        /// Returns the value previously stored at nIndex, which a caller replacing the window
        /// procedure must keep in order to forward to it or restore it.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLong(
            HandleRef hWnd,         // 窗口句柄
            int nIndex,             // 要设置的值的索引
            int dwNewLong           // 新值
            );

        /// <summary>
        /// These colours are static and writable. CTabControl reads color_White and color_Black
        /// each time it paints, so reassigning them restyles every instance at its next paint.
        /// </summary>
        public static Color color_White = Color.FromArgb(233, 233, 233);
        
        public static Color color_Black = Color.FromArgb(61, 61, 61);

        public static Color color_Green = Color.FromArgb(116, 156, 34);

        /// <summary>
        /// CTabControl uses this colour as the control background for the WhiteBlueOrange style.
        /// </summary>
        public static Color color_Blue1 = Color.FromArgb(8,90,128);//现在深蓝色
        public static Color color_Blue2 = Color.FromArgb(0, 65, 112);
        public static Color color_DarkBlue = Color.FromArgb(8, 90, 128);

        public static Color color_Blue3 = Color.FromArgb(108, 140, 139);

        public static Color color_Orange = Color.FromArgb(60, 160, 46);//原来那个绿色风格 
        //现在淡橘黄色
        public static Color color_LightOrange = Color.FromArgb(240, 148, 61);


        /// <summary>
        /// Draws bitmap at point at its own pixel size, multiplying each pixel's alpha by
        /// colorAlpha. For example, 0.5 turns an opaque pixel (alpha 255) into about 128, 0 hides
        /// it and 1 leaves it unchanged. Every other matrix entry is the identity.
        /// </summary>
        public static void ChangePictureAlpha(PaintEventArgs e, Bitmap bitmap, Point point, float colorAlpha)
        {
            float[][] matrixItems =
            {
            new float[]{1,0,0,0,0},
            new float[]{0,1,0,0,0},
            new float[]{0,0,1,0,0},
            new float[]{0,0,0,colorAlpha,0},
            new float[]{0,0,0,0,1}
            };
            ColorMatrix colorMatrix = new ColorMatrix(matrixItems);

            ImageAttributes imgAttributes = new ImageAttributes();
            // The Bitmap adjust type limits the matrix to bitmap drawing; PictrueAlpha uses the
            // default category instead.
            imgAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            int picw = bitmap.Width; int pich = bitmap.Height;
            e.Graphics.DrawImage(bitmap, new Rectangle(point.X, point.Y, picw, pich), 0, 0, (float)picw,
                (float)pich, GraphicsUnit.Pixel, imgAttributes);
            imgAttributes.Dispose();
        }

        
        /// <summary>
        /// Gives the same result as ChangePictureAlpha, with point before the bitmap in the
        /// parameter list. It sets the matrix diagonal through properties instead of building an
        /// array.
        /// </summary>
        public static void PictrueAlpha(PaintEventArgs e, Point point, Bitmap ImageBitmap, float colorAlpha)
        {
            ColorMatrix matrix = new ColorMatrix();
            matrix.Matrix00 = matrix.Matrix11 = matrix.Matrix22 = matrix.Matrix44 = 1f;
            matrix.Matrix33 = colorAlpha;
            ImageAttributes imgAttributes = new ImageAttributes();
            imgAttributes.SetColorMatrix(matrix);
            e.Graphics.DrawImage(ImageBitmap, new Rectangle(point.X, point.Y, ImageBitmap.Width, ImageBitmap.Height),
            0, 0, ImageBitmap.Width, ImageBitmap.Height, GraphicsUnit.Pixel, imgAttributes);
            imgAttributes.Dispose();
        }

        /// <summary>
        /// 旋转图片
        /// </summary>
        /// <param name="image">需要旋转的源位图</param>
        /// <param name="angle">旋转角度</param>
        /// <returns>旋转后的新位图</returns>
        public static Bitmap RotateImage(Image image, float angle)
        {
            // A null image gives null. Otherwise the caller owns the new bitmap that is returned
            // and should dispose it.
            if (image == null) return null;
            //计算旋转后图像的范围
            double w = image.Width;
            double h = image.Height;
            double a = angle * Math.PI / 180;
            // Angles are wrapped by whole turns into [0, 2PI) so the quadrant tests below see
            // one turn at most.
            while (a < 0)
            {
                a = a + 2 * Math.PI;//将其他范围的角度转为[0-2PI]
            }
            a = a % (2 * Math.PI);
            double rw, rh, absCosa, absSina;
            // Both branches give the same bounding box, rw = |cos a|·w + |sin a|·h and rh = |sin
            // a|·w + |cos a|·h. The else branch only swaps what absCosa and absSina hold, and the
            // corner formulas below depend on that swap. Example: w=100, h=50 at 30° gives rw ≈
            // 86.6+25 = 111.6 and rh ≈ 50+43.3 = 93.3, so the target is 112×94.
            if ((a >= 0 && a < Math.PI / 2) || (a >= Math.PI && a < (Math.PI * 3 / 2)))
            {
                absCosa = Math.Abs(Math.Cos(a));
                absSina = Math.Abs(Math.Sin(a));
                rw = absCosa * w;
                rh = absSina * w;
                rw += absSina * h;
                rh += absCosa * h;
            }
            else
            {
                absCosa = Math.Abs(Math.Sin(a));
                absSina = Math.Abs(Math.Cos(a));
                rw = absCosa * h;
                rh = absSina * h;
                rw += absSina * w;
                rh += absCosa * w;
            }
            // Rounding first drops floating-point noise such as cos 90° = 6e-17, which would
            // otherwise add a pixel.
            int nrw = (int)Math.Ceiling(Math.Round(rw, 6));
            int nrh = (int)Math.Ceiling(Math.Round(rh, 6));
            Bitmap target = new Bitmap(nrw, nrh);
            using (Graphics g = Graphics.FromImage(target))
            {
                Point[] ps;
                // The three points are where the source's upper-left, upper-right and lower-left
                // corners land, as DrawImage(Image, Point[]) expects. Example: w=100, h=50 at 90°
                // falls in the second case with absCosa=1 and absSina≈0. That gives a 50×100
                // target and the points (50,0), (50,100), (0,0): the top edge runs down the right
                // side, a clockwise turn on screen.
                if (a >= 0 && a < Math.PI / 2)
                {
                    ps = new Point[] { new Point((int)(absSina * h), 0), new Point(nrw, (int)(absSina * w)), new Point(0, (int)(absCosa * h)) };
                }
                else if (a >= Math.PI / 2 && a < Math.PI)
                {
                    ps = new Point[] { new Point(nrw, (int)(absSina * h)), new Point((int)(absCosa * h), nrh), new Point((int)(absSina * w), 0) };
                }
                else if (a >= Math.PI && a < Math.PI * 3 / 2)
                {
                    ps = new Point[] { new Point((int)(absCosa * w), nrh), new Point(0, (int)(absCosa * h)), new Point(nrw, (int)(absSina * w)) };
                }
                else
                {
                    ps = new Point[] { new Point(0, (int)(absCosa * w)), new Point((int)(absSina * w), 0), new Point((int)(absCosa * h), nrh) };
                }
                g.DrawImage(image, ps);
            }
            return target;
        }


        /// <summary>
        /// ASCIIEncoding turns each non-ASCII character into '?' (byte 63), so such characters
        /// count 2 and all others count 1; a literal '?' also counts 2. Example: "ab中" encodes to
        /// 97, 98, 63 and returns 4. str must not be null, because Equals is called on it.
        /// </summary>
        public static int getStringLength(string str)
        {
            if (str.Equals(string.Empty))
            {
                return 0;
            }
            int number = 0;
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            byte[] bytes = asciiEncoding.GetBytes(str);

            for (int index = 0; index <= bytes.Length - 1; index++)
            {
                if (bytes[index] == 63)
                {
                    number++;//?表示一个中文
                }
                number++;//英文算一个字符
            }
            return number;
        }
    }
}
