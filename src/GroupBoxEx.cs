/*
 * Re-raises the mouse-up, mouse-down, mouse-move, click and double-click notifications of a group
 * box through its own public events, each paired with a public method that fires it. Each override
 * first runs the standard GroupBox handling when CallBase is true, then fires the matching custom
 * event with fresh argument objects. Any exception from either step, including one thrown by a
 * subscriber, is caught and its message written to the console, so it never leaves the override.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace LKZ_Rechner
{
    public class GroupBoxEx : System.Windows.Forms.GroupBox
    {
        #region MouseButtonUp
        /// <summary>
        /// Raised after the standard mouse-up handling, with this group box as sender.
        /// </summary>
        public event MouseEventHandler MouseButtonUp;
        /// <summary>
        /// Public, so other code can fire MouseButtonUp directly with any arguments; with no
        /// subscribers the null check makes it do nothing.
        /// </summary>
        public void MouseUpClick(MouseEventArgs e)
        {
            if (MouseButtonUp != null)
            {
                MouseButtonUp(this, e);
            }
        }
        #endregion

        #region MouseButtonDown
        public event MouseEventHandler MouseButtonDown;
        public void MouseDownClick(MouseEventArgs e)
        {
            if (MouseButtonDown != null)
            {
                MouseButtonDown(this, e);
            }
        }
        #endregion

        #region MouseMoveEvent
        public event MouseEventHandler MouseMove1;

        public void MyMouseMove(MouseEventArgs e)
        {
            if (MouseMove1 != null)
            {
                MouseMove1(this, e);                
            }
        }
        #endregion

        #region DoubleClick
        public event EventHandler DoubleClick1;

        /// <summary>
        /// Receives a new empty EventArgs from OnDoubleClick, not the instance the framework
        /// passed.
        /// </summary>
        public void MyDoubleClick(EventArgs e)
        {
            if (DoubleClick1 != null)
            {
                DoubleClick1(this, e);
            }
        }
        #endregion

        #region Click
        public event EventHandler Click1;

        public void MyClick(EventArgs e)
        {
            if (Click1 != null)
            {
                Click1(this, e);
            }
        }  
        #endregion

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                // When false, base.OnMouseUp is skipped, so the standard MouseUp event does not
                // fire and only MouseButtonUp reaches subscribers.
                if (bCallBase == true)
                    base.OnMouseUp(e);

                // Copies button, click count, position and wheel delta into a new args object, so
                // subscribers see equal values but not the framework's instance.
                MouseUpClick(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            }
            catch (Exception ex)
            {
                // Catches exceptions from the base handler and from MouseButtonUp subscribers
                // alike; the message is printed and the call returns normally.
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                if (bCallBase == true)
                    base.OnMouseDown(e);

                MouseDownClick(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                // MouseMove1 is raised on every move whether or not the base handler ran.
                if (bCallBase == true)
                    base.OnMouseMove (e);
               
                MyMouseMove(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            // call the doubleclick function in the parent
            // Otherwise it wont retain its functionality.
            try
            {
                if (bCallBase == true)
                    base.OnDoubleClick(e);

                // Passes a new EventArgs rather than e, so data in a derived e is not forwarded.
                MyDoubleClick(new EventArgs());

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnClick(System.EventArgs e)
        {
            // call the click function in the parent
            // Otherwise it wont retain its functionality.
            try
            {
                if (bCallBase == true)
                    base.OnClick(e);

                MyClick(new EventArgs());

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Defaults to true, so the standard and custom events both fire until CallBase is set to
        /// false; it is read on each event, so a change applies from the next one.
        /// </summary>
        bool bCallBase = true;
        public bool CallBase
        {
            get
            {
                return bCallBase;
            }
            set
            {
                bCallBase = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent has run; disposing is false on the
            // finalizer path, where managed members are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion



    }
}
