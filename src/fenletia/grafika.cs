/*
 * Drawing helpers for Windows CE forms, built from GDI+ Graphics calls and P/Invoke into
 * coredll.dll. They cover list-view theming and tiled backgrounds, rounded rectangles, gradient
 * fills through GradientFill, and semi-transparent shapes through AlphaBlend. Rounded shapes are
 * drawn to an offscreen bitmap first. A mask from ImposeRoundedRectangle, whose green fill is
 * colour-keyed out, then leaves white outside the corners, and the bitmap is drawn with its
 * top-left pixel colour as the transparent key. The alpha variants first copy the target's 480 by
 * 640 area into a snapshot, blend the shape into it and cut the shape's area back out. Each GetHdc
 * is released before the Graphics is used again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace fenletia
{
    class grafika
    {
         /// <summary>
         /// Bit ORed into the list view's extended style by SetThemeStyle.
         /// </summary>
         private const int LVS_EX_THEME = 0x02000000;
        /// <summary>Gridlines shown</summary>
        private const int LVS_EX_GRIDLINES = 0x00000001;
        /// <summary>Needs to be set to set the theme style</summary>
        private const int LVM_SETEXTENDEDLISTVIEWSTYLE = 0x1036;
        /// <summary>Needs to be set to set the theme style</summary>
        private const int LVM_GETEXTENDEDLISTVIEWSTYLE = 0x1037;
        /// <summary>
        /// These LVBKIF flags combine into LVBKIMAGE.ulFlags; SetBackgroundImage uses a bitmap
        /// source with tiling.
        /// </summary>
        private const int LVBKIF_SOURCE_HBITMAP = 0x0001;
        private const int LVBKIF_STYLE_NORMAL = 0x0000;
        private const int LVBKIF_STYLE_TILE = 0x0010;
        private const int LVBKIF_FLAG_TILEOFFSET = 0x100;
        /// <summary>Self explanatory</summary>
        private const int LVM_SETBKIMAGE = 0x108A;
        /// <summary>Struct used when enabling image</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct LVBKIMAGE
        {
            /// <summary>
            /// The fields are laid out sequentially in the order of the native LVBKIMAGE. Only hbm
            /// and ulFlags are set, and the rest stay zero.
            /// </summary>
            public int ulFlags;
            public IntPtr hbm;
            public IntPtr pszImage;
            public uint cchImageMax;
            public int xOffsetPercent;
            public int yOffsetPercent;
        }
        /// <summary>
        /// Two imports of the same SendMessage entry point: this one passes lParam as a plain int
        /// for the style messages.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SendMessage")]
        static extern int SendMessage(
         IntPtr hWnd,         // handle to destination window
         uint Msg,     // message
         int wParam,     // first message parameter
         int lParam    // second message parameter
         );

        /// <summary>
        /// This overload passes the struct by reference, so the native side receives a pointer to
        /// LVBKIMAGE.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SendMessage")]
        static extern int SendMessage(
        IntPtr hWnd,         // handle to destination window
        uint Msg,     // message
        int wParam,     // first message parameter
        ref LVBKIMAGE img    // second message parameter
        );
        public static void SetThemeStyle(ListView listView)
        {
            // Reads the current extended style and ORs in the theme bit, so styles already set are
            // kept. Reading Handle creates the control's window if it does not exist yet.
            int styles = SendMessage(listView.Handle, LVM_GETEXTENDEDLISTVIEWSTYLE, 0, 0);
            SendMessage(listView.Handle, LVM_SETEXTENDEDLISTVIEWSTYLE, 0, styles | LVS_EX_THEME);
        }
        /// <summary>
/// Draws a Rounder Rectangle (its like a Rectangle with Round Corners.)
/// </summary>
/// <param name="gx">Graphics Object</param>
/// <param name="p">Pen that draws the background border</param>
/// <param name="backColor">Color for the Background</param>
/// <param name="rc">Rect for border lines</param>
/// <param name="size">size for rounded corners</param>
        public static void DrawRoundedRect(Graphics gx, Pen p, Color backColor, Rectangle rc, Size size)
        {
            // Eight points trace an octagon through the midpoints of the corner ellipses. For rc
            // (0,0,100,40) and size (20,20) they are (10,1), (90,1), (100,10), (100,30), (90,40),
            // (10,40), (1,30) and (1,10). The top and left points sit one pixel inside rc, so the
            // fill drawn last stops short of the top and left lines.
            Point[] pntPoints = new Point[8];
            pntPoints[0].X = rc.Left + (size.Width / 2);
            pntPoints[0].Y = rc.Top + 1;

            pntPoints[1].X = rc.Right - (size.Width / 2);
            pntPoints[1].Y = rc.Top + 1;

            pntPoints[2].X = rc.Right;
            pntPoints[2].Y = rc.Top + (size.Height / 2);

            pntPoints[3].X = rc.Right;
            pntPoints[3].Y = rc.Bottom - (size.Height / 2);

            pntPoints[4].X = rc.Right - (size.Width / 2);
            pntPoints[4].Y = rc.Bottom;

            pntPoints[5].X = rc.Left + (size.Width / 2);
            pntPoints[5].Y = rc.Bottom;

            pntPoints[6].X = rc.Left + 1;
            pntPoints[6].Y = rc.Bottom - (size.Height / 2);

            pntPoints[7].X = rc.Left + 1;
            pntPoints[7].Y = rc.Top + (size.Height / 2);

            // The brush is created here and disposed at the end of the method; the pen belongs to
            // the caller.
            Brush fil = new SolidBrush(backColor);

            //Draw Top line
            gx.DrawLine(p, rc.Left + (size.Width / 2), rc.Top, rc.Right - (size.Width / 2), rc.Top);
            //Draw top right corner
            gx.FillEllipse(fil, rc.Right - size.Width, rc.Top, size.Width, size.Height);
            // Each corner is filled and then outlined; the polygon fill at the end covers the
            // inner part of each outline.
            gx.DrawEllipse(p, rc.Right - size.Width, rc.Top, size.Width, size.Height);

            //Draw right line
            gx.DrawLine(p, rc.Right, rc.Top + (size.Height / 2), rc.Right, rc.Bottom - (size.Height / 2));
            //Draw bottom right corner
            gx.FillEllipse(fil, rc.Right - size.Width, rc.Bottom - size.Height, size.Width, size.Height);
            gx.DrawEllipse(p, rc.Right - size.Width, rc.Bottom - size.Height, size.Width, size.Height);

            //Draw Bottom line
            gx.DrawLine(p, rc.Right - (size.Width / 2), rc.Bottom, rc.Left + (size.Width / 2), rc.Bottom);

            //Draw Bottom left corner
            gx.FillEllipse(fil, rc.Left, rc.Bottom - size.Height, size.Width, size.Height);
            gx.DrawEllipse(p, rc.Left, rc.Bottom - size.Height, size.Width, size.Height);
            //Draw Left line
            gx.DrawLine(p, rc.Left, rc.Bottom - (size.Height / 2), rc.Left, rc.Top + (size.Height / 2));
            //Draw top left corner
            gx.FillEllipse(fil, rc.Left, rc.Top , size.Width, size.Height);
            gx.DrawEllipse(p, rc.Left, rc.Top, size.Width, size.Height);
            // Drawn last, the octagon covers the inner three quarters of every corner outline.
            // Only each corner's outer quarter arc stays visible, joined by the straight lines.
            gx.FillPolygon(fil, pntPoints);
            fil.Dispose();
        }
        /// <summary>
        /// Sets a bitmap image as the background of the ListView control.
        /// </summary>
        /// <param name="bitmap">bitmap</param>
        /// <param name="listViewWyswietl">ListView control.</param>
        public static void SetBackgroundImage(ListView listViewWyswietl,Bitmap bitmap)
        {
            // Works on a copy so the caller's bitmap is left alone. GetHbitmap returns a separate
            // GDI bitmap, so the copy can be disposed right away.
            Bitmap image=new Bitmap(bitmap);
            IntPtr hbitmap = image.GetHbitmap();
            image.Dispose();

            // Define the data that describes the background image
            LVBKIMAGE bgImage = new LVBKIMAGE();
            bgImage.hbm = hbitmap;
            // Tiles the bitmap; the offset fields stay zero.
            bgImage.ulFlags = LVBKIF_SOURCE_HBITMAP | LVBKIF_STYLE_TILE;              
            // Finally, set the background image
            SendMessage(listViewWyswietl.Handle, LVM_SETBKIMAGE, 0, ref bgImage);
        }
        /// <summary>
        /// Draws a rounded rectangle with transparency.
        /// </summary>
        /// <param name="gx">Graphics Object</param>
        /// <param name="borderColor">Border Color</param>
        /// <param name="backColor">Back Color</param>
        /// <param name="rc">Rect for border lines</param>
        /// <param name="size">Size for rounded corners</param>
        /// <param name="transparency">byte value for transparency</param>
        public static void DrawRoundedRectangleAlpha(Graphics gx, Color borderColor, Color backColor, Rectangle rc, Size size, byte transparency)
        {
	        // The pen is owned here and disposed at the end.
	        Pen p=new Pen(borderColor);

            //Create a temp image to put border on.
            Bitmap ebt3=new Bitmap(rc.Width,rc.Height);
            Graphics gx2=Graphics.FromImage(ebt3);
            Rectangle rect2=new Rectangle(0,0,rc.Width,rc.Height);
            //Draw" a rect on temp image.
            DrawRoundedRect(gx2,p,backColor,new Rectangle(0,0,rc.Width,rc.Height),size);

            //Create our backgroud image 480x640 (our dimension standard).
            Bitmap pom=new Bitmap(480,640);
            Graphics gx3=Graphics.FromImage(pom);
            // Copy a portion of screen we're gonna paint on to our background image.
            CopyGraphics(gx,gx3,480,640);
            //Put the (temp) border image on the backgroud image with transparency.
            DrawAlpha(gx3, ebt3, transparency, rc.X, rc.Y);
            //Paint our backgroud image (with border) on our temp image.
            gx2.DrawImage(pom,new Rectangle(0,0,rc.Width,rc.Height),rc,GraphicsUnit.Pixel);
            // The mask is one pixel narrower and shorter than rc because ImposeRoundedRectangle
            // adds one pixel back. For rc.Width 100, the mask bitmap is 100 wide and its right
            // border falls on column 99.
            rect2.Width-=1;
            rect2.Height-=1;
            //Makes a rect that we'll use to remove edges of our temp image with background image.
	        Bitmap ebt=ImposeRoundedRectangle(rect2,borderColor,size);
            System.Drawing.Imaging.ImageAttributes imgAtt=new System.Drawing.Imaging.ImageAttributes();
            // Green is the mask's fill colour, so only the mask's white corners and border are
            // painted over the image.
            imgAtt.SetColorKey(Color.Green,Color.Green);
            gx2.DrawImage(ebt,new Rectangle(0,0,rc.Width,rc.Height),0,0,ebt.Width,ebt.Height,GraphicsUnit.Pixel,imgAtt);
            //paint our temp image (transaparent) image with border on our graphics.
            DrawImageTransparent(gx,ebt3,rc);
            gx3.Dispose();
            pom.Dispose();
            ebt3.Dispose();
            gx2.Dispose();
            ebt.Dispose();
            imgAtt.Dispose();
            p.Dispose();
        }
        /// <summary>
        /// Copies width by height pixels from the origin of gxSrc to the origin of gxDest, then
        /// releases both device contexts.
        /// </summary>
        private static void CopyGraphics(Graphics gxSrc,Graphics gxDest,int width,int height)
        {
            IntPtr ptrDest=gxDest.GetHdc();
            IntPtr ptrSrc=gxSrc.GetHdc();
        fenletia.grafika.PlatformAPIs.BitBlt(ptrDest,0,0,width,height,ptrSrc,0,0,fenletia.grafika.TernaryRasterOperations.SRCCOPY);
            gxSrc.ReleaseHdc(ptrSrc);
            gxDest.ReleaseHdc(ptrDest);
        }
        /// <summary>
        /// The image is blended onto gx at (x, y) at its own size with one constant alpha. The
        /// handle named destDC is passed as AlphaBlend's source, and sourceDC as its destination.
        /// </summary>
        public static void DrawAlpha(Graphics gx, Bitmap image, byte transparency, int x, int y)
        {
            using (Graphics graphics = Graphics.FromImage(image))
            {
                IntPtr sourceDC = gx.GetHdc();
                IntPtr destDC = graphics.GetHdc();

	            fenletia.grafika.BlendFunction bf=new fenletia.grafika.BlendFunction();
	            bf.BlendOp=(byte) fenletia.grafika.BlendOperation.AC_SRC_OVER;
	            bf.BlendFlags=(byte) fenletia.grafika.BlendFlags.Zero;
	            bf.SourceConstantAlpha=transparency;
	            // An AlphaFormat of 0 ignores per-pixel alpha, so only SourceConstantAlpha sets
	            // the opacity.
	            bf.AlphaFormat=0;
		
	            fenletia.grafika.PlatformAPIs.AlphaBlend( sourceDC, x, y, image.Width,image.Height,destDC, 0, 0,
		            image.Width,image.Height, bf );
	
                gx.ReleaseHdc(sourceDC);
                graphics.ReleaseHdc(destDC);
            }
        }
        /// <summary>
        /// The bitmap is one pixel larger than rc in each direction so the lines drawn at rc.Right
        /// and rc.Bottom fall inside it.
        /// </summary>
        private static Bitmap ImposeRoundedRectangle(Rectangle rc, Color borderColor, Size size)
        {
            Bitmap bm=new Bitmap(rc.Width+1,rc.Height+1);
            Graphics gx=Graphics.FromImage(bm);
            // The white background is what stays opaque outside the corners after green is keyed
            // out.
            gx.Clear(Color.White);
            // Fills the inside with green, the colour callers key out.
            DrawRoundedRectangle(gx,borderColor,Color.Green,rc,size);
            gx.Dispose();
            return bm;
        }
        /// <summary>
        /// Uses the top-left pixel's colour as the key, so pixels of that colour are not drawn.
        /// </summary>
        public static void DrawImageTransparent(Graphics gx, Image image, Rectangle destRect)
        {
            System.Drawing.Imaging.ImageAttributes imageAttr;
            imageAttr = new System.Drawing.Imaging.ImageAttributes();
            System.Drawing.Color clrTrans;
            clrTrans = GetTransparentColor(image);
            imageAttr.SetColorKey(clrTrans, clrTrans);
            gx.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
        }
        /// <summary>
        /// The cast needs a Bitmap; any other Image throws InvalidCastException.
        /// </summary>
        private static Color GetTransparentColor(Image image)
        {
            Bitmap bm=(Bitmap) image;
            Color clr;
            clr = bm.GetPixel(0, 0);
            return clr;
        }
        /// <summary>
        /// Same as DrawImageTransparent, but the key comes from the bottom-right pixel.
        /// </summary>
        public static void DrawImageTransparent11(Graphics gx, Image image, Rectangle destRect)
        {
            System.Drawing.Imaging.ImageAttributes imageAttr;
            imageAttr = new System.Drawing.Imaging.ImageAttributes();
            System.Drawing.Color clrTrans;
            clrTrans = GetTransparentColor11(image);
            imageAttr.SetColorKey(clrTrans, clrTrans);
            gx.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
        }
        /// <summary>
        /// Reads the bottom-right pixel, so the image must be at least 1 by 1.
        /// </summary>
        private static Color GetTransparentColor11(Image image)
        {
            Bitmap bm = (Bitmap)image;
            Color clr;
            clr=bm.GetPixel(image.Width - 1, image.Height - 1);
            return clr;
        }
         /// <summary>
         /// Creates and disposes its own pen around DrawRoundedRect.
         /// </summary>
         public static void DrawRoundedRectangle(Graphics gx, Color borderColor, Color backColor, Rectangle rc, Size size)
        {
            Pen p = new Pen(borderColor);
            DrawRoundedRect(gx, p, backColor, rc, size);
            p.Dispose();
        }
        /// <summary>
        ///Fills a rectangle with a gradient fill.Available modes are : left to right and top to bottom.
        /// </summary>
        /// <param name="gx">Graphics object.</param>
        /// <param name="rc">Rectangle.</param>
        /// <param name="startColorValue">start color value.</param>
        /// <param name="endColorValue">end color value</param>
        /// <param name="fillDirection">fill direction.</param>
        public static void FillGradientRectangle(Graphics gx, Rectangle rc, Color startColorValue, Color endColorValue,
            FillDirection fillDirection)
        {
        
            // Passes straight to GradientFill.Fill; the success flag it returns is dropped.
            fenletia.grafika.GradientFill.Fill(gx, rc, startColorValue, endColorValue, fillDirection);



        }
        /// <summary>
        /// Follows the same steps as DrawRoundedRectangleAlpha, except the content is a
        /// top-to-bottom gradient rather than a solid fill. The border comes only from the mask.
        /// </summary>
        public static void DrawGradientRoundedRectangleAlpha(Graphics gx,Rectangle rc,Color startColorValue,Color endColorValue,
            Color borderColor,Size size,byte transparency)
        {
            Bitmap ebt2=new Bitmap(rc.Width,rc.Height);
            Graphics gx2=Graphics.FromImage(ebt2);
            Rectangle rect2=new Rectangle(0,0,rc.Width,rc.Height);
            fenletia.grafika.GradientFill.Fill(gx2,rect2,startColorValue,endColorValue,FillDirection.TopToBottom);
            Bitmap pom=new Bitmap(480,640);
            Graphics gx3 = Graphics.FromImage(pom);
            CopyGraphics(gx, gx3, 480, 640);
            DrawAlpha(gx3, ebt2, transparency, rc.X, rc.Y);
            gx2.DrawImage(pom, new Rectangle(0, 0, rc.Width, rc.Height), rc, GraphicsUnit.Pixel);
            rect2.Width -= 1;
            rect2.Height -= 1;
            Bitmap ebt = ImposeRoundedRectangle(rect2,borderColor,size);
            System.Drawing.Imaging.ImageAttributes imgAtt = new System.Drawing.Imaging.ImageAttributes();
            imgAtt.SetColorKey(Color.Green, Color.Green);
            gx2.DrawImage(ebt, new Rectangle(0, 0, rc.Width, rc.Height), 0, 0, ebt.Width, ebt.Height, GraphicsUnit.Pixel, imgAtt);
            DrawImageTransparent(gx, ebt2, rc);
            gx3.Dispose();
            pom.Dispose();
            ebt2.Dispose();
            gx2.Dispose();
            ebt.Dispose();
            imgAtt.Dispose();
        }
        public static void DrawGradientRoundedRectangle(Graphics gx, Rectangle rc, Color startColorValue, Color endColorValue,
            Color borderColor, Size size)
        {
            // The bitmap is built at the origin, so only rc's size is used there; rc's position
            // applies when it is drawn onto gx.
            Bitmap bt =GetGradiendRoundedRectangle(new Rectangle(0,0,rc.Width,rc.Height), startColorValue, endColorValue,
            borderColor,size);
            DrawImageTransparent(gx, bt, rc);
            bt.Dispose();
        }
        public static Bitmap GetGradiendRoundedRectangle(Rectangle rc,Color startColorValue,Color endColorValue,
            Color borderColor,Size size)
        {
            // rc is used both for the bitmap size and as the fill and mask rectangle, so it is
            // expected to start at (0,0).
            Bitmap bm=new Bitmap(rc.Width,rc.Height);
            Graphics gx=Graphics.FromImage(bm);
            fenletia.grafika.GradientFill.Fill(gx,rc,startColorValue,endColorValue,FillDirection.TopToBottom);
            Rectangle rect2=rc;
            rect2.Width-=1;
            rect2.Height-=1;
            Bitmap ebt=ImposeRoundedRectangle(rect2,borderColor,size);
            System.Drawing.Imaging.ImageAttributes imgAtt=new System.Drawing.Imaging.ImageAttributes();
            imgAtt.SetColorKey(Color.Green,Color.Green);
            gx.DrawImage(ebt,rc,0,0,ebt.Width,ebt.Height,GraphicsUnit.Pixel,imgAtt); 
            gx.Dispose();
            ebt.Dispose();
            imgAtt.Dispose();
            return bm;
        }
        public static Bitmap GradiendRoundedRectangle2(Rectangle rc, Color startColorValue, Color endColorValue,
            Color borderColor, Size size)
        {
            Bitmap bm = new Bitmap(rc.Width, rc.Height);
            Graphics gx = Graphics.FromImage(bm);
            // Splits the height into two bands. For a height of 41, the top band has height 20 and
            // the bottom band starts at 20 with height 21.
            Rectangle rc1 = new Rectangle(0, 0, rc.Width, rc.Height / 2);
            Rectangle rc2 = new Rectangle(0, rc.Height / 2, rc.Width, rc.Height - rc.Height / 2);
         // The top band runs from the end colour to the start colour and the bottom band runs
         // back, so both meet at the start colour in the middle.
         fenletia.grafika.GradientFill.Fill(gx, rc1, endColorValue, startColorValue, FillDirection.TopToBottom);
            fenletia.grafika.GradientFill.Fill(gx, rc2, startColorValue, endColorValue, FillDirection.TopToBottom);
            Rectangle rect2 = new Rectangle(0, 0, rc.Width, rc.Height);
            rect2.Width -= 1;
            rect2.Height -= 1;
            // With a green border as well as a green fill, the mask leaves only its white corners,
            // so no border line is drawn.
            Bitmap ebt = ImposeRoundedRectangle(rect2, Color.Green, size);
            System.Drawing.Imaging.ImageAttributes imgAtt = new System.Drawing.Imaging.ImageAttributes();
            imgAtt.SetColorKey(Color.Green, Color.Green);
            gx.DrawImage(ebt, new Rectangle(0, 0, rc.Width, rc.Height), 0, 0, ebt.Width, ebt.Height, GraphicsUnit.Pixel, imgAtt);
            gx.Dispose();
            ebt.Dispose();
            imgAtt.Dispose();
            return bm;
        }
        public class PlatformAPIs
        {
            /// <summary>
            /// BlendFunction is passed by value as its four bytes.
            /// </summary>
            [DllImport("coredll.dll")]
           public static extern int AlphaBlend(IntPtr hdcDest, int xDest, 
                int yDest, int cxDest, int cyDest, IntPtr hdcSrc, 
                int xSrc, int ySrc, int cxSrc, int cySrc,BlendFunction blendFunction);
            [DllImport("coredll.dll")]
            public static extern bool BitBlt(
                  IntPtr hObject, int nXDest, int nYDest, int nWidth,
                  int nHeight, IntPtr hObjSource, int nXSrc, int nYSrc,
                  TernaryRasterOperations dwRop);
            /// <summary>
            /// Does the same blend as grafika.DrawAlpha, with the same argument order.
            /// </summary>
            public static void DrawAlpha(Graphics gx, Bitmap image, byte transp, int x, int y)
            {
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    IntPtr sourceDC = gx.GetHdc();
                    IntPtr destDC = graphics.GetHdc();

		            BlendFunction bf=new BlendFunction();
		            bf.BlendOp=(byte) BlendOperation.AC_SRC_OVER;
		            bf.BlendFlags=(byte) BlendFlags.Zero;
		            bf.SourceConstantAlpha=transp;
		            bf.AlphaFormat=0;
		
		            AlphaBlend( sourceDC, x, y, image.Width,image.Height,destDC, 0, 0,image.Width,image.Height, bf );
		
                    gx.ReleaseHdc(sourceDC);
                    graphics.ReleaseHdc(destDC);
                }
            }
            }
        public sealed class GradientFill
        {
            public static bool Fill(Graphics gr, Rectangle rc, Color startColor,
                   Color endColor, FillDirection fillDir)
            {
                // Two vertices mark the top-left and bottom-right corners, carrying the start and
                // end colours.
                TRIVERTEX[] trivert = new TRIVERTEX[2];
                trivert[0] = new TRIVERTEX(rc.X, rc.Y, startColor);
                trivert[1] = new TRIVERTEX(rc.Right, rc.Bottom, endColor);

                // One rectangle, spanning vertex 0 to vertex 1.
                GRADIENT_RECT[] r = { new GRADIENT_RECT(0, 1) };

                IntPtr hdc = gr.GetHdc();
                bool retValue = Win32Helper.GradientFill(hdc, trivert,
                    (uint)trivert.Length, r, (uint)r.Length, (uint)fillDir);
                // Debug.Assert runs only in debug builds. The error code is available because the
                // import sets SetLastError.
                System.Diagnostics.Debug.Assert(retValue,
                    String.Format("GradientFill failed: {0}",
                    Marshal.GetLastWin32Error()));
                gr.ReleaseHdc(hdc);
                return retValue;
            }
        }
        public sealed class Win32Helper
        {
            /// <summary>
            /// GradientFill modes: H blends left to right and V blends top to bottom.
            /// </summary>
            public const int GRADIENT_FILL_RECT_H = 0x00000000;
            public const int GRADIENT_FILL_RECT_V = 0x00000001;
            [DllImport("coredll.dll", SetLastError = true)]
            public static extern bool GradientFill(IntPtr hdc,
                TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh,
                uint dwNumMesh, uint dwMode);
        }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TRIVERTEX
        {
            public int x;
            public int y;
            public ushort Red;
            public ushort Green;
            public ushort Blue;
            public ushort Alpha;

            /// <summary>
            /// Takes the 8-bit channels of a Color and passes them on to the 16-bit constructor.
            /// </summary>
            public TRIVERTEX(int x, int y, System.Drawing.Color color)
                : this(x, y, (ushort)color.R, (ushort)color.G,
                      (ushort)color.B, (ushort)color.A)
            {
            }

            public TRIVERTEX(int x, int y, ushort red, ushort green,
                ushort blue, ushort alpha)
            {
                this.x = x;
                this.y = y;
                // GradientFill expects 16-bit channels, so each 8-bit value moves into the high
                // byte: 255 becomes 65280 and 200 becomes 51200.
                Red = (ushort)(red << 8);
                Green = (ushort)(green << 8);
                Blue = (ushort)(blue << 8);
                Alpha = (ushort)(alpha << 8);
            }
        };

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct GRADIENT_RECT
        {
            /// <summary>
            /// Indices into the vertex array passed with it.
            /// </summary>
            public uint UpperLeft;
            public uint LowerRight;

            public GRADIENT_RECT(uint ul, uint lr)
            {
                UpperLeft = ul;
                LowerRight = lr;
            }
        };

        public enum BlendOperation : byte
        {
            AC_SRC_OVER = 0x00
        }
        public enum AlphaFormat : byte
        {
            AC_SRC_ALPHA = 0x01
        }
        public enum BlendFlags : byte
        {
            Zero = 0x00
        }
        /// <summary>
        /// Names the ends of AlphaBlend's constant alpha range: 0 leaves the destination and 255
        /// fully covers it.
        /// </summary>
        public enum SourceConstantAlpha : byte
        {
            Transparent = 0x00,
            Opaque = 0xFF
        }
        /// <summary>
        /// The field order matches the native blend structure that AlphaBlend reads.
        /// </summary>
        public struct BlendFunction
        {
	
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }
        /// <summary>
        /// Each value is the GradientFill mode passed straight through as dwMode.
        /// </summary>
        public enum FillDirection
        {
            LeftToRight=Win32Helper.GRADIENT_FILL_RECT_H,
            TopToBottom=Win32Helper.GRADIENT_FILL_RECT_V
        }
        /// <summary>
        /// Raster operation codes for BitBlt; only SRCCOPY is used in this class.
        /// </summary>
        public enum TernaryRasterOperations : uint
        {
            /// <summary>dest = source</summary>
            SRCCOPY = 0x00CC0020,
            /// <summary>dest = source OR dest</summary>
            SRCPAINT = 0x00EE0086,
            /// <summary>dest = source AND dest</summary>
            SRCAND = 0x008800C6,
            /// <summary>dest = source XOR dest</summary>
            SRCINVERT = 0x00660046,
            /// <summary>dest = source AND (NOT dest )</summary>
            SRCERASE = 0x00440328,
            /// <summary>dest = (NOT source)</summary>
            NOTSRCCOPY = 0x00330008,
            /// <summary>dest = (NOT src) AND (NOT dest)</summary>
            NOTSRCERASE = 0x001100A6,
            /// <summary>dest = (source AND pattern)</summary>
            MERGECOPY = 0x00C000CA,
            /// <summary>dest = (NOT source) OR dest</summary>
            MERGEPAINT = 0x00BB0226,
            /// <summary>dest = pattern</summary>
            PATCOPY = 0x00F00021,
            /// <summary>dest = DPSnoo</summary>
            PATPAINT = 0x00FB0A09,
            /// <summary>dest = pattern XOR dest</summary>
            PATINVERT = 0x005A0049,
            /// <summary>dest = (NOT dest)</summary>
            DSTINVERT = 0x00550009,
            /// <summary>dest = BLACKNESS</summary>
            BLACKNESS = 0x00000042,
            /// <summary>dest = WHITE</summary>
            WHITENESS = 0x00FF0062,
        }
    }
}
