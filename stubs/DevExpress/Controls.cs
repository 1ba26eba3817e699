// Stand-in for the DevExpress WinForms editors: only what LANNOLOR.Chart calls, written from its callers.
// This file: the helper types of DevExpress.XtraEditors.Controls and DevExpress.XtraEditors.Mask.

using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Raised before an editor's value changes; setting Cancel keeps the old value.</summary>
    public class ChangingEventArgs : EventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }

        public bool Cancel { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Tells which button of a ButtonEdit was clicked.</summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>The look of an editor button; here it only decides the button's caption.</summary>
    public enum ButtonPredefines
    {
        Glyph,
        Ellipsis,
        Combo,
        Plus
    }

    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Style3D
    }

    /// <summary>A button shown at the right of a ButtonEdit.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }

        internal string Caption => Kind == ButtonPredefines.Combo ? "\u25BC" : Kind == ButtonPredefines.Plus ? "+" : "...";
    }

    /// <summary>The buttons of an editor; the owner is told of every change.</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        private readonly Action _changed;

        internal EditorButtonCollection(Action changed = null)
        {
            _changed = changed;
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var button in buttons)
                Add(button);
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            _changed?.Invoke();
        }

        protected override void SetItem(int index, EditorButton item)
        {
            base.SetItem(index, item);
            _changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _changed?.Invoke();
        }
    }

    /// <summary>An entry of a CheckedListBoxControl; the list shows its Description.</summary>
    public class CheckedListBoxItem
    {
        private CheckState _checkState;

        public CheckedListBoxItem(bool isChecked, string description)
        {
            _checkState = isChecked ? CheckState.Checked : CheckState.Unchecked;
            Description = description;
        }

        public string Description { get; set; }

        /// <summary>Set by code, the list shows the new state without raising ItemCheck.</summary>
        public CheckState CheckState
        {
            get => _checkState;
            set
            {
                _checkState = value;
                Owner?.ShowCheckState(this);
            }
        }

        internal CheckedListBoxControl Owner { get; set; }

        // Takes a state the user set, which the list already shows.
        internal void TakeState(CheckState state) => _checkState = state;

        public override string ToString() => Description ?? string.Empty;
    }

    /// <summary>Raised when the user checks or unchecks an item; State is the item's new state.</summary>
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }

        public CheckState State { get; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric,
        RegEx
    }

    /// <summary>
    /// An editor's mask. Only a numeric "nX" mask has an effect: numbers show with X decimals.
    /// Typed input is not filtered; the callers check it in their change handlers.
    /// </summary>
    public class MaskProperties
    {
        private readonly Action _changed;
        private MaskType _maskType;
        private string _editMask;

        internal MaskProperties(Action changed)
        {
            _changed = changed;
        }

        public MaskType MaskType
        {
            get => _maskType;
            set { _maskType = value; _changed(); }
        }

        public string EditMask
        {
            get => _editMask;
            set { _editMask = value; _changed(); }
        }

        public bool UseMaskAsDisplayFormat { get; set; }

        public bool ShowPlaceHolders { get; set; } = true;

        /// <summary>The decimals of a numeric "nX" mask ("n" alone means 2), else null.</summary>
        internal int? Decimals
        {
            get
            {
                if (_maskType != MaskType.Numeric || _editMask == null)
                    return null;
                var match = Regex.Match(_editMask, @"^[nNfF](\d{0,2})$");
                if (!match.Success)
                    return null;
                return match.Groups[1].Value.Length == 0 ? 2 : int.Parse(match.Groups[1].Value);
            }
        }
    }
}
