// Stand-in for the maker's DTM framework: a labelled value control bound to one parameter (LinkedParameterName): a text box, combo
// box, numeric up-down, date picker or plain label as its ValueControlType says, with a mark when the value is
// modified. A user's edit is committed by raising Validated (on leaving the control, on Enter, on a list choice).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CommonDtmShared.Common;

namespace CommonDtmPanels.Common
{
    public class SketchviewUserControl : UserControl
    {
        private readonly Label label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label modifiedMark = new Label { AutoSize = false, Text = "*", Width = 12, ForeColor = Color.DarkOrange, TextAlign = ContentAlignment.MiddleCenter };
        private readonly ToolTip toolTip = new ToolTip();
        private Control valueControl;
        private ValueControlType valueControlType = ValueControlType.TextBox;
        private object value = string.Empty;
        private Collection<string> enumItems = new Collection<string>();
        private float labelWidth = 150F;
        private float valueControlWidth = 120F;
        private bool valueControlEnabled = true;
        private bool valueControlReadOnly;
        private bool modified;
        private bool hideModifySymbol;
        private bool hideLongLabel;
        private bool updating;
        private bool controlVisible = true;
        private HorizontalAlignment valueControlTextAlignment = HorizontalAlignment.Left;

        public SketchviewUserControl()
        {
            Height = 24;
            Controls.Add(label);
            Controls.Add(modifiedMark);
            CreateValueControl();
        }

        public string LinkedParameterName { get; set; }

        public string GroupName { get; set; }

        public SketchviewUserControlType SketchviewUserControlType { get; set; }

        public ValueControlType OptValueControlType { get; set; }

        public object OptControlValue { get; set; }

        public object MinValue { get; set; }

        public object MaxValue { get; set; }

        public bool IsAcceptDiscard { get; set; }

        public bool IsMandatoryField { get; set; }

        public bool IsDirectMode { get; set; }

        /// <summary>Whether the value control is shown (the label stays).</summary>
        public bool ControlVisible
        {
            get { return controlVisible; }
            set
            {
                controlVisible = value;
                if (valueControl != null) valueControl.Visible = value;
            }
        }

        public string RadioYESTEXT { get; set; }

        public string RadioNOTEXT { get; set; }

        public string InfoToolTipText { get; set; }

        public string ErrorInfoToolTipText { get; set; }

        public int ToolTipDelay
        {
            get { return toolTip.AutoPopDelay; }
            set { toolTip.AutoPopDelay = value; }
        }

        public RightToLeft LabelNameOrientation
        {
            get { return label.RightToLeft; }
            set { label.RightToLeft = value; }
        }

        public string WTooltipText
        {
            get { return toolTip.GetToolTip(label); }
            set
            {
                toolTip.SetToolTip(label, value);
                if (valueControl != null) toolTip.SetToolTip(valueControl, value);
            }
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public float LabelWidth
        {
            get { return labelWidth; }
            set { labelWidth = value; LayoutParts(); }
        }

        public float ValueControlWidth
        {
            get { return valueControlWidth; }
            set { valueControlWidth = value; LayoutParts(); }
        }

        public bool HideLongLabel
        {
            get { return hideLongLabel; }
            set { hideLongLabel = value; label.AutoEllipsis = value; LayoutParts(); }
        }

        public bool HideModifySymbol
        {
            get { return hideModifySymbol; }
            set { hideModifySymbol = value; UpdateModifiedMark(); }
        }

        public HorizontalAlignment ValueControlTextAlignment
        {
            get { return valueControlTextAlignment; }
            set
            {
                valueControlTextAlignment = value;
                var textBox = valueControl as TextBox;
                if (textBox != null) textBox.TextAlign = value;
            }
        }

        public ValueControlType ValueControlType
        {
            get { return valueControlType; }
            set
            {
                if (valueControlType != value)
                {
                    valueControlType = value;
                    CreateValueControl();
                }
            }
        }

        /// <summary>The list a combo box offers (its displayed values).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Collection<string> EnumItems
        {
            get { return enumItems; }
            set
            {
                enumItems = value ?? new Collection<string>();
                FillItems();
                ShowValue();
            }
        }

        /// <summary>The displayed value.</summary>
        public object Value
        {
            get
            {
                ReadValue();
                return value;
            }
            set
            {
                this.value = value ?? string.Empty;
                ShowValue();
            }
        }

        public bool ValueControlEnabled
        {
            get { return valueControlEnabled; }
            set { valueControlEnabled = value; ApplyEnabled(); }
        }

        public bool ValueControlReadOly
        {
            get { return valueControlReadOnly; }
            set { valueControlReadOnly = value; ApplyEnabled(); }
        }

        public bool ReadOnly
        {
            get { return ValueControlReadOly; }
            set { ValueControlReadOly = value; }
        }

        /// <summary>The value differs from the drive's (or was changed in the DTM).</summary>
        public bool Modified
        {
            get { return modified; }
            set { modified = value; UpdateModifiedMark(); }
        }

        public bool ModifiedCv
        {
            get { return Modified; }
            set { Modified = value; }
        }

        public bool ModifiedFs { get; set; }

        /// <summary>The control that shows the value (text box, combo box, ...).</summary>
        public Control ValueControl
        {
            get { return valueControl; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutParts();
        }

        private void CreateValueControl()
        {
            if (valueControl != null)
            {
                Controls.Remove(valueControl);
                valueControl.Dispose();
            }
            switch (valueControlType)
            {
                case ValueControlType.ComboBox:
                case ValueControlType.ENUM:
                case ValueControlType.COMBOBOX_CONTROL_AUTOCOMPLETE:
                case ValueControlType.AssignmentComboBox:
                case ValueControlType.EasyComboBox:
                case ValueControlType.NumericCombobox:
                case ValueControlType.ComboBoxWithLabel:
                case ValueControlType.ListBox:
                case ValueControlType.RadioButton:
                case ValueControlType.ERadioYesNo:
                    var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    combo.SelectionChangeCommitted += (s, e) => Commit(e);
                    valueControl = combo;
                    break;
                case ValueControlType.ComboWithEdit:
                    var editCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
                    editCombo.SelectionChangeCommitted += (s, e) => Commit(e);
                    editCombo.KeyDown += OnValueKeyDown;
                    valueControl = editCombo;
                    break;
                case ValueControlType.NumericUpDown:
                    var upDown = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 2 };
                    upDown.KeyDown += OnValueKeyDown;
                    valueControl = upDown;
                    break;
                case ValueControlType.DateTimeUpDown:
                    valueControl = new DateTimePicker { Format = DateTimePickerFormat.Short };
                    break;
                case ValueControlType.NONE:
                case ValueControlType.Label:
                case ValueControlType.Image:
                case ValueControlType.Indicator:
                case ValueControlType.Led:
                    valueControl = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                    break;
                default:
                    var textBox = new TextBox { TextAlign = valueControlTextAlignment };
                    textBox.KeyDown += OnValueKeyDown;
                    valueControl = textBox;
                    break;
            }
            valueControl.Visible = controlVisible;
            Controls.Add(valueControl);
            FillItems();
            ShowValue();
            ApplyEnabled();
            LayoutParts();
        }

        private void OnValueKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                Commit(e);
            }
        }

        /// <summary>Raises Validated so the panel sends the user's value.</summary>
        private void Commit(EventArgs e)
        {
            if (!updating)
            {
                ReadValue();
                OnValidated(e);
            }
        }

        private void FillItems()
        {
            var combo = valueControl as ComboBox;
            if (combo == null) return;
            updating = true;
            combo.Items.Clear();
            foreach (var item in enumItems)
            {
                combo.Items.Add(item);
            }
            updating = false;
        }

        private void ShowValue()
        {
            if (valueControl == null) return;
            updating = true;
            var text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
            var combo = valueControl as ComboBox;
            var upDown = valueControl as NumericUpDown;
            var picker = valueControl as DateTimePicker;
            if (combo != null)
            {
                if (combo.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    if (text.Length > 0 && combo.Items.IndexOf(text) < 0) combo.Items.Add(text);
                    combo.SelectedItem = text.Length > 0 ? text : null;
                }
                else
                {
                    combo.Text = text;
                }
            }
            else if (upDown != null)
            {
                decimal number;
                if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number)
                    || decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                {
                    upDown.Value = number;
                }
            }
            else if (picker != null)
            {
                DateTime date;
                if (DateTime.TryParse(text, out date)) picker.Value = date;
            }
            else
            {
                valueControl.Text = text;
            }
            updating = false;
        }

        private void ReadValue()
        {
            if (valueControl == null || valueControl is Label) return;
            var combo = valueControl as ComboBox;
            var upDown = valueControl as NumericUpDown;
            var picker = valueControl as DateTimePicker;
            if (combo != null) value = combo.DropDownStyle == ComboBoxStyle.DropDownList ? (object)(combo.SelectedItem as string ?? string.Empty) : combo.Text;
            else if (upDown != null) value = upDown.Value.ToString(CultureInfo.CurrentCulture);
            else if (picker != null) value = picker.Value.ToString("d", CultureInfo.CurrentCulture);
            else value = valueControl.Text;
        }

        private void ApplyEnabled()
        {
            if (valueControl == null) return;
            var textBox = valueControl as TextBoxBase;
            if (textBox != null)
            {
                textBox.ReadOnly = valueControlReadOnly;
                textBox.Enabled = valueControlEnabled;
            }
            else
            {
                valueControl.Enabled = valueControlEnabled && !valueControlReadOnly;
            }
        }

        private void UpdateModifiedMark()
        {
            modifiedMark.Visible = modified && !hideModifySymbol;
        }

        private void LayoutParts()
        {
            if (valueControl == null) return;
            var labelPart = (int)Math.Max(0, Math.Min(labelWidth, Width - 40));
            label.SetBounds(0, 0, labelPart, Height);
            // A value control its designer gives no width (0) takes the room right of the label.
            var room = Math.Max(20, Width - labelPart - modifiedMark.Width);
            var valueWidth = (int)Math.Max(20, valueControlWidth > 0 ? Math.Min(valueControlWidth, room) : room);
            // An up-down's preferred size is its border alone under Mono (4 px): it asks for PreferredHeight.
            var upDown = valueControl as UpDownBase;
            valueControl.SetBounds(labelPart, 0, valueWidth, Math.Min(Height, valueControl is Label ? Height : upDown != null ? upDown.PreferredHeight : valueControl.PreferredSize.Height));
            modifiedMark.SetBounds(labelPart + valueWidth, 0, modifiedMark.Width, Height);
            UpdateModifiedMark();
        }
    }
}
