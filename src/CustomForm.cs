/*
 * Base form giving subclasses helpers that update controls from any thread. Each helper checks
 * InvokeRequired and, when called off the UI thread, reposts itself through BeginInvoke with the
 * same arguments, so the update runs later on the UI thread and the caller returns at once. The
 * image helper also scales a frame to fit its picture box while keeping the frame's aspect ratio,
 * and disposes the image it replaces.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MEdiaSpaceCore
{
    public class CustomForm : Form
    {

        /********************/
        /* Delegate Methods */
        /********************/

        protected delegate void SetPictureBoxImage(PictureBox pbox, Image image);
        /// <summary>
        /// Each delegate matches the signature of the helper that reposts itself through it.
        /// </summary>
        protected delegate void SetControlText(Control control, string text);
        protected delegate void SetControlEnbabled(Control control, bool enabled);
        protected delegate void SetControlFocus(Control control);

        protected void DisplayImageInPictureBox(PictureBox pbox, Image image)
        {

            // A zero-height box would make the ratio below divide by zero, so nothing is drawn.
            if (pbox == null || pbox.Height == 0)
                return;

            if (pbox.InvokeRequired)
            {
                SetPictureBoxImage setPictureBoxImage = new SetPictureBoxImage(DisplayImageInPictureBox);
                this.BeginInvoke(setPictureBoxImage, new object[] { pbox, image });
                return;
            }

            // A null or zero-height image just clears the box.
            if (image == null || image.Height == 0)
            {
                pbox.Image = null;
                return;
            }

            double pboxRatio = (double)pbox.Width / pbox.Height;
            double imageRatio = (double)image.Width / image.Height;
            int resizedImageWidth;
            int resizedImageHeight;

            // Letterbox fit: an image relatively taller than the box fills its height, any other
            // fills its width. For a 400×300 box (1.33), a 200×400 image (0.5) becomes 150×300 and
            // a 640×360 image (1.78) becomes 400×225.
            if (imageRatio < pboxRatio)
            {
                resizedImageWidth = (int)(imageRatio * pbox.Height);
                resizedImageHeight = pbox.Height;
            }
            else
            {
                resizedImageWidth = pbox.Width;
                resizedImageHeight = (int)(pbox.Width / imageRatio);
            }
            // A very narrow box or image would give a zero side, which this Bitmap constructor
            // rejects, so each side keeps at least one pixel.
            resizedImageWidth = Math.Max(1, resizedImageWidth);
            resizedImageHeight = Math.Max(1, resizedImageHeight);
            Image resizedImage = new Bitmap(resizedImageWidth, resizedImageHeight);
            Graphics g = Graphics.FromImage(resizedImage);
            // The frame is drawn into a new bitmap that the box owns, so the box keeps no
            // reference to the caller's image.
            g.DrawImage(image, 
                        new Rectangle(0, 0, resizedImageWidth, resizedImageHeight),
                        new Rectangle(0, 0, image.Width, image.Height),
                        GraphicsUnit.Pixel);
            g.Dispose();
            // The old image is disposed only after the box holds the new one, so the box never
            // paints a disposed image.
            Image previousImage = pbox.Image;
            pbox.Image = resizedImage;
            if (previousImage != null)
                previousImage.Dispose();
        }


        protected void DisplayTextInControl(Control control, string text)
        {

            if (control.InvokeRequired)
            {
                SetControlText setControlText = new SetControlText(DisplayTextInControl);
                this.BeginInvoke(setControlText, new object[] { control, text });
                return;
            }

            control.Text = text;
            // For a multiline TextBox, the caret moves to the end and is scrolled into view so the
            // newest text shows.
            if (control is TextBox &&
                ((TextBox)control).Multiline)
            {
                ((TextBox)control).Select(control.Text.Length, 0);
                ((TextBox)control).ScrollToCaret();
            }
        }

        protected void EnableControl(Control control, bool enabled)
        {

            if (control.InvokeRequired)
            {
                SetControlEnbabled setControlEnabled = new SetControlEnbabled(EnableControl);
                this.BeginInvoke(setControlEnabled, new object[] { control, enabled });
                return;
            }

            control.Enabled = enabled;
        }

        protected void FocusOnControl(Control control)
        {

            if (control.InvokeRequired)
            {
                SetControlFocus setFocus = new SetControlFocus(FocusOnControl);
                this.BeginInvoke(setFocus, new object[] { control });
                return;
            }

            control.Focus();
        }
    }
}
