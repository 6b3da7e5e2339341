/*
 * Hosts content in an optional captioned DevExpress group box with a hand-drawn close button, and
 * sends context-help and close requests to the first open form. ArrangeInCaptionGroupBox builds
 * the box, loads the three close images and attaches the paint and mouse handlers. The caption
 * painter computes the close-button rectangle and records hover and pressed state in fields. The
 * mouse handlers compare the pointer with that stored rectangle and invalidate only it when the
 * drawn state would change, so the next paint picks the right image. A left click inside the
 * rectangle calls CloseRequested.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    public class ucBase : XtraUserControl
    {
        /// <summary>
        /// Help text for each registered control, created on the first registration. The Enter
        /// handler looks its sender up here, so only registered controls should raise it.
        /// </summary>
        private Dictionary<Control, string> contextInfos;
        private Image closeImageCached;
        private Image closeImageHighlightedCached;
        private Image closeImageDownCached;
        /// <summary>
        /// Close-button bounds in group box client coordinates. They are set on every caption paint
        /// and stay empty until the first one, and every hit test uses them.
        /// </summary>
        private Rectangle closeImageRect;
        private GroupControl captionGroupBox;
        /// <summary>
        /// Hover and pressed state as last drawn; the mouse handlers compare against these to
        /// decide whether a repaint is needed.
        /// </summary>
        private bool lastMouseOverCloseImage;
        private bool lastMousePressedCloseImage;

        private void ContextControl_Enter(object sender, EventArgs e)
        {
            if (sender is Control control)
            {
                MainFormFunctionsSafe?.BeginShowContextInfo(control, contextInfos[control]);
            }
        }

        private void ContextControl_Leave(object sender, EventArgs e)
        {
            if (sender is Control control)
            {
                MainFormFunctionsSafe?.EndShowContextInfo(control);
            }
        }

        private void groupControl_MouseLeave(object sender, EventArgs e)
        {
            GroupControl groupControl = (GroupControl) sender;

            if (groupControl != null && lastMouseOverCloseImage)
            {
                groupControl.Invalidate(closeImageRect, false);
            }
        }

        private void groupControl_MouseMove(object sender, MouseEventArgs e)
        {
            GroupControl groupControl = (GroupControl) sender;

            if (groupControl != null && 
                closeImageRect.Contains(e.Location) != lastMouseOverCloseImage)
            {
                groupControl.Invalidate(closeImageRect, false);
            }
        }
        
        private void groupControl_CustomDrawCaption(object sender, GroupCaptionCustomDrawEventArgs e)
        {
            GroupControl groupControl = (GroupControl)sender;
            StringFormat stringFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            e.Painter.DrawCaption(e.Info, groupControl.Text, e.Info.AppearanceCaption.Font,
                e.Cache.GetSolidBrush(e.Info.AppearanceCaption.ForeColor), e.CaptionBounds, stringFormat);

            // Places the button 5 pixels in from the caption's right edge and 5 pixels down. For
            // example, a caption right edge of 300 and a 13-pixel image give a 13x13 box at
            // (282,5).
            closeImageRect = new Rectangle(e.CaptionBounds.Right - closeImageCached.Width - 5, 5, closeImageCached.Width, closeImageCached.Height);
            Point mousePosRelative = groupControl.PointToClient(Cursor.Position);
            
            // Reads the hover flag from the previous paint before it is updated below, so a press
            // counts only if the pointer was already over the button.
            lastMousePressedCloseImage = lastMouseOverCloseImage && 
                                         (Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left;

            if (lastMouseOverCloseImage = closeImageRect.Contains(mousePosRelative))
            {
                // Draw close button highlighted...

                if (lastMousePressedCloseImage)
                {
                    e.Graphics.DrawImage(closeImageDownCached, closeImageRect);
                }
                else
                {
                    e.Graphics.DrawImage(closeImageHighlightedCached, closeImageRect);
                }
            }
            else
            {
                // Draw close button standard...

                e.Graphics.DrawImage(closeImageCached, closeImageRect);
            }

            // Marks the caption as drawn here so the default caption painting does not run over
            // it.
            e.Handled = true;            
        }

        private void groupControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Hit-tests against the rectangle from the last paint, so a click before any caption
            // paint never matches.
            if (closeImageRect.Contains(e.Location) && e.Button == MouseButtons.Left)
            {
                CloseRequested();
            }
        }

        private void groupControl_MouseDown(object sender, MouseEventArgs e)
        {
            GroupControl groupControl = (GroupControl)sender;

            // Repaints only when the press location disagrees with the drawn pressed state.
            if (groupControl != null && 
                closeImageRect.Contains(e.Location) != lastMousePressedCloseImage)
            {
                groupControl.Invalidate(closeImageRect, false);
            }
        }

        private void groupControl_MouseUp(object sender, MouseEventArgs e)
        {
            GroupControl groupControl = (GroupControl)sender;

            // Repaints when the release happens inside while drawn pressed, or outside while not
            // drawn pressed.
            if (groupControl != null &&
                closeImageRect.Contains(e.Location) != !lastMousePressedCloseImage)
            {
                groupControl.Invalidate(closeImageRect, false);
            }
        }

        protected void RegisterContextInfo(Control contextControl, string contextInfo)
        {
            if (contextInfos == null)
            {
                contextInfos = new Dictionary<Control, string>();
            }

            // Dictionary.Add throws if the same control is registered twice. Literal
            // backslash-r-backslash-n sequences in the text become real line breaks.
            contextInfos.Add(contextControl, contextInfo.Replace("\\r\\n", "\r\n"));
            contextControl.Enter += ContextControl_Enter;
            contextControl.Leave += ContextControl_Leave;
        }

        protected void ArrangeInCaptionGroupBox(string caption, Control contentControl)
        {
            // With a null or empty caption nothing is built, the content control is not
            // reparented, and no close-button handlers are attached.
            if (!string.IsNullOrEmpty(caption))
            {
                captionGroupBox = new GroupControl { Text = caption, Dock = DockStyle.Fill, Parent = this };

                closeImageCached = Resources.Close_13x13;
                closeImageHighlightedCached = Resources.Close_13x13_hightlight;
                closeImageDownCached = Resources.Close_13x13_down;

                captionGroupBox.CustomDrawCaption += groupControl_CustomDrawCaption;
                captionGroupBox.MouseClick        += groupControl_MouseClick;
                captionGroupBox.MouseMove         += groupControl_MouseMove;
                captionGroupBox.MouseDown         += groupControl_MouseDown;
                captionGroupBox.MouseUp           += groupControl_MouseUp;
                captionGroupBox.MouseLeave        += groupControl_MouseLeave;

                // Sets a 10-point caption in the group box's own font family.
                captionGroupBox.AppearanceCaption.Font = new Font(captionGroupBox.Appearance.Font.FontFamily.Name, 10);
                captionGroupBox.AppearanceCaption.TextOptions.HAlignment = HorzAlignment.Center;

                captionGroupBox.LookAndFeel.SkinName = "Liquid Sky";
                captionGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;

                contentControl.Parent = captionGroupBox;
            }
        }

        protected virtual void CloseRequested()
        {
            // Derived controls can override this to intercept closing. Here it throws if the first
            // open form does not implement IMainFormFunctions.
            MainFormFunctions.CloseUserControl(this);
        }

        /// <summary>
        /// Returns null when no group box was built, and the setter then does nothing.
        /// </summary>
        public string GroupBoxCaption
        {
            get
            {
                if (captionGroupBox != null)
                {
                    return captionGroupBox.Text;
                }

                return null;
            }
            set
            {
                if (captionGroupBox != null)
                {
                    captionGroupBox.Text = value;
                }
            }
        }

        protected IMainFormFunctions MainFormFunctions => (IMainFormFunctions)Application.OpenForms[0];

        /// <summary>
        /// Returns null instead of throwing when no form is open or the first one lacks the
        /// interface, so the Enter and Leave handlers then do nothing.
        /// </summary>
        protected IMainFormFunctions MainFormFunctionsSafe => Application.OpenForms?.Count > 0 ? Application.OpenForms[0] as IMainFormFunctions : null;
    }
}
