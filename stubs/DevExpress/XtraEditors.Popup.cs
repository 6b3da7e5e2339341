// Stand-in for DevExpress (DevExpress.XtraEditors.Popup), which is not available here: only the members the project calls.
// A popup form is a borderless form shown under its editor; it closes with ClosePopup (its ResultValue becomes the
// editor's EditValue), CancelPopup, Escape, or when another window is activated.
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// Borderless popup forms shown under their editor. PopupBaseForm places and shows the form,
    /// watches for outside clicks while it is shown, and closes through the owner edit's
    /// ClosePopup. Subclasses fill it with a list box, a container control or a checked list, and
    /// return the picked value as ResultValue.
    /// </summary>
    public class PopupBaseForm : Form, IMessageFilter
    {
        internal PopupBaseForm(PopupBaseEdit ownerEdit)
        {
            OwnerEdit = ownerEdit;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
        }

        public PopupBaseEdit OwnerEdit { get; }

        public virtual object ResultValue => OwnerEdit.EditValue;

        protected virtual Size CalcFormSizeCore()
        {
            return new Size(OwnerEdit.Width, 200);
        }

        public virtual void ShowPopupForm()
        {
            Size = CalcFormSizeCore();
            Location = OwnerEdit.PointToScreen(new Point(0, OwnerEdit.Height));
            Show(OwnerEdit.FindForm());
            Activate();
            Application.AddMessageFilter(this);
        }

        public virtual void HidePopupForm()
        {
            Application.RemoveMessageFilter(this);
            Hide();
        }

        // A mouse click outside the popup, its own popups and its editor cancels it.
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207)
            {
                Control target = FromChildHandle(m.HWnd);
                Form form = target?.FindForm();
                while (form != null && form != this)
                    form = form.Owner;
                if (form == null && (target == null || !OwnerEdit.Contains(target) && target != OwnerEdit))
                    BeginInvoke(new MethodInvoker(CancelPopup));
            }
            return false;
        }

        public virtual void ClosePopup()
        {
            OwnerEdit.ClosePopup(true);
        }

        public virtual void CancelPopup()
        {
            OwnerEdit.ClosePopup(false);
        }

        public virtual void ProcessKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                CancelPopup();
            else if (e.KeyCode == Keys.Return)
                ClosePopup();
            else
                return;
            e.Handled = true;
        }

        public virtual void ProcessKeyPress(KeyPressEventArgs e)
        {
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            ProcessKeyDown(e);
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            ProcessKeyPress(e);
            base.OnKeyPress(e);
        }

        // A popup opened from this one (an editor inside it) keeps it open.
        protected override void OnDeactivate(System.EventArgs e)
        {
            base.OnDeactivate(e);
            if (!OwnedForms.Any(f => f.Visible))
                CancelPopup();
        }
    }

    // Lists items in ListBox; a click or Enter picks the selected one.
    public abstract class PopupListBoxForm : PopupBaseForm
    {
        internal PopupListBoxForm(PopupBaseEdit ownerEdit)
            : base(ownerEdit)
        {
            ListBox = new ListBoxControl { Dock = DockStyle.Fill, Parent = this };
            ListBox.MouseUp += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left && ListBox.IndexFromPoint(e.Location) >= 0)
                    ClosePopup();
            };
        }

        public ListBoxControl ListBox { get; }

        internal abstract IEnumerable GetItems();

        internal abstract object GetSelectedItem();

        internal virtual int DropDownRows => 7;

        public override object ResultValue => ListBox.SelectedIndex >= 0 ? ListBox.SelectedItem : OwnerEdit.EditValue;

        protected override Size CalcFormSizeCore()
        {
            int rows = System.Math.Max(1, System.Math.Min(ListBox.Items.Count, DropDownRows));
            return new Size(OwnerEdit.Width, rows * ListBox.ItemHeight + 4);
        }

        public override void ShowPopupForm()
        {
            ListBox.Items.Clear();
            foreach (object item in GetItems())
                ListBox.Items.Add(item);
            ListBox.SelectedItem = GetSelectedItem();
            base.ShowPopupForm();
            ListBox.Focus();
        }
    }

    public class ComboBoxPopupListBoxForm : PopupListBoxForm
    {
        public ComboBoxPopupListBoxForm(ComboBoxEdit ownerEdit)
            : base(ownerEdit)
        {
        }

        ComboBoxEdit ComboBox => (ComboBoxEdit)OwnerEdit;

        internal override IEnumerable GetItems()
        {
            return ComboBox.Properties.Items;
        }

        internal override object GetSelectedItem()
        {
            return ComboBox.SelectedItem;
        }

        internal override int DropDownRows => ComboBox.Properties.DropDownRows;
    }

    class LookUpPopupForm : PopupListBoxForm
    {
        internal LookUpPopupForm(LookUpEdit ownerEdit)
            : base(ownerEdit)
        {
        }

        Repository.RepositoryItemLookUpEdit Properties => ((LookUpEdit)OwnerEdit).Properties;

        internal override IEnumerable GetItems()
        {
            return Properties.GetItems();
        }

        internal override object GetSelectedItem()
        {
            return GetItems().Cast<object>().FirstOrDefault(item => Equals(Properties.GetValue(item), OwnerEdit.EditValue));
        }

        public override object ResultValue => ListBox.SelectedIndex >= 0 ? Properties.GetValue(ListBox.SelectedItem) : OwnerEdit.EditValue;

        protected override Size CalcFormSizeCore()
        {
            Size size = base.CalcFormSizeCore();
            return Properties.PopupWidth > 0 ? new Size(Properties.PopupWidth, size.Height) : size;
        }

        public override void ShowPopupForm()
        {
            ListBox.DisplayMember = Properties.DisplayMember;
            base.ShowPopupForm();
        }
    }

    // Shows the editor's PopupControl, sized by PopupFormSize when that is set.
    class ContainerPopupForm : PopupBaseForm
    {
        internal ContainerPopupForm(PopupContainerEdit ownerEdit)
            : base(ownerEdit)
        {
        }

        Control PopupControl => ((PopupContainerEdit)OwnerEdit).Properties.PopupControl;

        protected override Size CalcFormSizeCore()
        {
            Size size = ((PopupContainerEdit)OwnerEdit).Properties.PopupFormSize;
            return size.IsEmpty && PopupControl != null ? PopupControl.Size : size;
        }

        public override void ShowPopupForm()
        {
            Size size = CalcFormSizeCore();
            if (PopupControl != null)
            {
                PopupControl.Parent = this;
                PopupControl.Dock = DockStyle.Fill;
            }
            base.ShowPopupForm();
            Size = size;
        }
    }

    // The items of a CheckedComboBoxEdit with check boxes; a check takes effect at once.
    class CheckedListPopupForm : PopupBaseForm
    {
        readonly CheckedListBox listBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };

        internal CheckedListPopupForm(CheckedComboBoxEdit ownerEdit)
            : base(ownerEdit)
        {
            listBox.Parent = this;
            listBox.ItemCheck += (sender, e) =>
            {
                Items.Cast<CheckedListBoxItem>().ElementAt(e.Index).CheckState = e.NewValue;
                Items.OnChanged();
            };
        }

        CheckedListBoxItemCollection Items => ((CheckedComboBoxEdit)OwnerEdit).Properties.Items;

        protected override Size CalcFormSizeCore()
        {
            return new Size(OwnerEdit.Width, System.Math.Max(1, System.Math.Min(Items.Count, 10)) * listBox.ItemHeight + 6);
        }

        public override void ShowPopupForm()
        {
            listBox.Items.Clear();
            foreach (CheckedListBoxItem item in Items)
                listBox.Items.Add(item, item.CheckState);
            base.ShowPopupForm();
            listBox.Focus();
        }
    }
}
