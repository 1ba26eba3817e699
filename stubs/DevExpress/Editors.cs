// Stand-in for the DevExpress WinForms editors: only what LANNOLOR.Chart calls, written from its callers.
// This file: the value editors of DevExpress.XtraEditors and their Properties objects.
//
// Every editor raises its change events only when its value really changes, whether the user or
// code changed it: the property controls set every editor from the chart style and rely on their
// handlers writing the same value back without looping.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using ItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using ItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the editors' Properties objects, which the designer code brackets with BeginInit/EndInit.</summary>
    public abstract class EditorProperties : ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class TextEditProperties : EditorProperties
    {
        internal TextEditProperties(TextEdit owner)
        {
            Mask = new MaskProperties(owner.RenderText);
        }

        public MaskProperties Mask { get; }
    }

    public class ButtonEditProperties : TextEditProperties
    {
        private readonly ButtonEdit _owner;

        internal ButtonEditProperties(ButtonEdit owner) : base(owner)
        {
            _owner = owner;
            Buttons = new EditorButtonCollection(owner.RebuildButtons);
        }

        public EditorButtonCollection Buttons { get; }

        public bool ReadOnly { get => _owner.Box.ReadOnly; set => _owner.Box.ReadOnly = value; }

        /// <summary>Raised, with the editor as sender, when the box or one of its buttons is clicked.</summary>
        public event EventHandler Click;

        internal void RaiseClick() => Click?.Invoke(_owner, EventArgs.Empty);
    }

    public class ColorEditProperties : ButtonEditProperties
    {
        internal ColorEditProperties(ColorEdit owner) : base(owner) { }

        /// <summary>Kept for the callers; the ColorDialog has no page of system colors.</summary>
        public bool ShowSystemColors { get; set; } = true;
    }

    public class SpinEditProperties : EditorProperties
    {
        private readonly SpinEdit _owner;

        internal SpinEditProperties(SpinEdit owner)
        {
            _owner = owner;
            Mask = new MaskProperties(() => owner.DecimalPlaces = Mask.Decimals ?? 0);
        }

        public MaskProperties Mask { get; }

        /// <summary>Not drawn: the NumericUpDown has its own up/down buttons.</summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public decimal MinValue { get => _owner.Minimum; set => _owner.Minimum = value; }

        public decimal MaxValue { get => _owner.Maximum; set => _owner.Maximum = value; }
    }

    public class ComboBoxEditProperties : EditorProperties
    {
        private readonly ComboBoxEdit _owner;

        internal ComboBoxEditProperties(ComboBoxEdit owner)
        {
            _owner = owner;
        }

        public ComboBox.ObjectCollection Items => _owner.Items;

        public bool Sorted { get => _owner.Sorted; set => _owner.Sorted = value; }

        /// <summary>Not drawn: the ComboBox has its own drop-down button.</summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class CheckEditProperties : EditorProperties
    {
        private readonly CheckEdit _owner;

        internal CheckEditProperties(CheckEdit owner)
        {
            _owner = owner;
        }

        /// <summary>The text shown beside the check box.</summary>
        public string Caption { get => _owner.Text; set => _owner.Text = value; }

        public bool AutoWidth { get => _owner.AutoSize; set => _owner.AutoSize = value; }
    }

    /// <summary>
    /// A text box holding a value (EditValue) and showing it as text. A numeric "nX" mask shows a
    /// number with X decimals in the invariant culture and without group separators, so that the
    /// text parses back to the same value. The user's typing is taken when the box is left or Enter
    /// is pressed, and only if the text differs from what the editor showed.
    /// </summary>
    public class TextEdit : Control
    {
        internal readonly TextBox Box = new TextBox { Dock = DockStyle.Fill };
        private object _editValue;
        private string _shownText = string.Empty;

        public TextEdit()
        {
            Properties = CreateProperties();
            Controls.Add(Box);
            Box.Leave += (sender, e) => TakeTypedText();
            Box.KeyDown += Box_KeyDown;
        }

        /// <summary>Raised before a change of EditValue; cancelled, the value stays and is shown again.</summary>
        public event ChangingEventHandler EditValueChanging;

        public event EventHandler EditValueChanged;

        public TextEditProperties Properties { get; }

        public object EditValue { get => _editValue; set => ChangeValue(value, value); }

        /// <summary>Gets the text in the box; setting it makes that string the EditValue.</summary>
        public override string Text { get => Box.Text; set => EditValue = value; }

        internal virtual TextEditProperties CreateProperties() => new TextEditProperties(this);

        // Shows the value as text again; called after every change and when the mask changes.
        internal virtual void RenderText()
        {
            if (Properties == null)
                return;
            _shownText = FormatValue(_editValue);
            Box.Text = _shownText;
        }

        internal virtual string FormatValue(object value)
        {
            var decimals = Properties.Mask.Decimals;
            var code = Convert.GetTypeCode(value);
            if (decimals != null && code >= TypeCode.SByte && code <= TypeCode.Decimal)
                return ((IFormattable)value).ToString("F" + decimals, CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // Raises Changing, then Changed if not cancelled, for a real change; proposed is what
        // Changing reports as the new value.
        private void ChangeValue(object value, object proposed)
        {
            if (!Equals(value, _editValue))
            {
                var e = new ChangingEventArgs(_editValue, proposed);
                EditValueChanging?.Invoke(this, e);
                if (!e.Cancel)
                {
                    _editValue = value;
                    RenderText();
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }
            RenderText();
        }

        // Under a numeric mask, text that parses in the invariant culture is stored as a double, so
        // Convert.ToDouble(EditValue) does not depend on the current culture; Changing still reports
        // the typed text as the new value.
        private void TakeTypedText()
        {
            var text = Box.Text;
            if (text == _shownText)
                return;
            object value = text;
            if (Properties.Mask.Decimals != null && double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var number))
                value = number;
            ChangeValue(value, text);
        }

        private void Box_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            TakeTypedText();
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// A TextEdit with buttons at its right. A button raises ButtonClick and then Properties.Click;
    /// a click in the box raises Properties.Click. The sender is always the ButtonEdit.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> _buttons = new List<Button>();

        public ButtonEdit()
        {
            Box.Click += (sender, e) => Properties.RaiseClick();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public new ButtonEditProperties Properties => (ButtonEditProperties)base.Properties;

        internal override TextEditProperties CreateProperties() => new ButtonEditProperties(this);

        internal void RebuildButtons()
        {
            foreach (var button in _buttons)
                button.Dispose();
            _buttons.Clear();
            foreach (var editorButton in Properties.Buttons)
            {
                var pressed = editorButton;
                var button = new CaptionButton { Caption = editorButton.Caption, Dock = DockStyle.Right, Width = 20, TabStop = false };
                button.Click += (sender, e) => OnButtonPressed(pressed);
                _buttons.Add(button);
                Controls.Add(button);
            }
            // The box is docked last, so it fills what the buttons leave.
            Box.BringToFront();
        }

        private void OnButtonPressed(EditorButton button)
        {
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
            Properties.RaiseClick();
        }

        // Draws its caption itself, centred, so that it still shows on a 20-pixel-high editor.
        private class CaptionButton : Button
        {
            public string Caption { get; set; }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                    e.Graphics.DrawString(Caption, Font, brush, ClientRectangle, format);
            }
        }
    }

    /// <summary>A read-only ButtonEdit holding a Color; a click opens a ColorDialog to pick another.</summary>
    public class ColorEdit : ButtonEdit
    {
        public ColorEdit()
        {
            Properties.ReadOnly = true;
            Properties.Click += (sender, e) => PickColor();
        }

        public new ColorEditProperties Properties => (ColorEditProperties)base.Properties;

        public Color Color { get => EditValue is Color color ? color : Color.Empty; set => EditValue = value; }

        internal override TextEditProperties CreateProperties() => new ColorEditProperties(this);

        internal override string FormatValue(object value)
        {
            if (!(value is Color color))
                return base.FormatValue(value);
            if (color.IsEmpty)
                return string.Empty;
            return color.IsNamedColor ? color.Name : string.Format("{0}, {1}, {2}", color.R, color.G, color.B);
        }

        internal override void RenderText()
        {
            base.RenderText();
            var color = Color;
            Box.BackColor = color.IsEmpty ? SystemColors.Window : Color.FromArgb(255, color);
            Box.ForeColor = color.IsEmpty || color.GetBrightness() > 0.5f ? Color.Black : Color.White;
        }

        private void PickColor()
        {
            using (var dialog = new ColorDialog { Color = Color })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Color = dialog.Color;
            }
        }
    }

    /// <summary>
    /// A NumericUpDown whose Value is kept within Properties.MinValue..MaxValue (unbounded by
    /// default); ValueChanged and EditValueChanged are both raised on a real change.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            Properties = new SpinEditProperties(this);
        }

        public event EventHandler EditValueChanged;

        public SpinEditProperties Properties { get; }

        public new decimal Value { get => base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }

        public object EditValue { get => Value; set => Value = Convert.ToDecimal(value ?? 0m, CultureInfo.InvariantCulture); }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// A drop-down list showing its EditValue as the item with the same text. SelectedValueChanged
    /// is raised when the user picks, or code sets, a value with another text.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private object _editValue;
        private bool _showing;

        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new ComboBoxEditProperties(this);
        }

        public new event EventHandler SelectedValueChanged;

        public ComboBoxEditProperties Properties { get; }

        public object EditValue
        {
            get => _editValue;
            set
            {
                var sameText = TextOf(value) == TextOf(_editValue);
                _editValue = value;
                ShowValue();
                if (!sameText)
                    SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_showing && SelectedIndex >= 0)
                EditValue = SelectedItem;
        }

        private static string TextOf(object value) => Convert.ToString(value, CultureInfo.InvariantCulture);

        private void ShowValue()
        {
            var index = -1;
            for (var i = 0; i < Items.Count && index < 0; i++)
            {
                if (TextOf(Items[i]) == TextOf(_editValue))
                    index = i;
            }
            _showing = true;
            SelectedIndex = index;
            _showing = false;
        }
    }

    /// <summary>A CheckBox whose Properties.Caption is its text; CheckedChanged comes on a real change.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new CheckEditProperties(this);
        }

        public CheckEditProperties Properties { get; }
    }

    /// <summary>The items of a CheckedListBoxControl, kept in step with the list it shows.</summary>
    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        private readonly CheckedListBoxControl _owner;

        internal CheckedListBoxItemCollection(CheckedListBoxControl owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            base.InsertItem(index, item);
            item.Owner = _owner;
            _owner.ListItems.Insert(index, item);
            _owner.ShowCheckState(item);
        }

        protected override void SetItem(int index, CheckedListBoxItem item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            _owner.ListItems.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                item.Owner = null;
            base.ClearItems();
            _owner.ListItems.Clear();
        }
    }

    /// <summary>
    /// A CheckedListBox of CheckedListBoxItems. ItemCheck is raised, with the new state, when the
    /// user checks or unchecks an item; setting an item's CheckState by code raises nothing.
    /// </summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private bool _silent;

        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Items = new CheckedListBoxItemCollection(this);
        }

        public new CheckedListBoxItemCollection Items { get; }

        public new event ItemCheckEventHandler ItemCheck;

        internal ObjectCollection ListItems => base.Items;

        public void BeginInit() { }

        public void EndInit() { }

        internal void ShowCheckState(CheckedListBoxItem item)
        {
            var index = Items.IndexOf(item);
            if (index < 0 || GetItemCheckState(index) == item.CheckState)
                return;
            _silent = true;
            SetItemCheckState(index, item.CheckState);
            _silent = false;
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            if (_silent || e.NewValue == e.CurrentValue || e.Index >= Items.Count)
                return;
            Items[e.Index].TakeState(e.NewValue);
            ItemCheck?.Invoke(this, new ItemCheckEventArgs(e.Index, e.NewValue));
        }
    }
}
