// Stand-in for the frame application (a host program): the window that shows what a menu entry's result holds when it is not
// a plain value: its items, or its properties and fields (name = value), line by line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Frame
{
    public class ResultWindow : Form
    {
        private readonly TextBox content = new TextBox
        {
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Both,
            WordWrap = false,
            Dock = DockStyle.Fill,
            Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9),
        };

        public ResultWindow()
        {
            Width = 600;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Controls.Add(content);
        }

        /// <summary>The text shown.</summary>
        public string Content
        {
            get { return content.Text; }
        }

        /// <summary>Shows what the result of the entry holds.</summary>
        public void ShowResult(string title, object[] result)
        {
            Text = title;
            content.Text = string.Join(Environment.NewLine, result.Select(r => Describe(r, string.Empty, 0)));
        }

        /// <summary>A value its text tells in full (a number, a text, a state).</summary>
        public static bool IsPlain(object value)
        {
            return value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum || value is decimal || value is DateTime;
        }

        /// <summary>What a value holds, line by line: its items, or its properties and fields (name = value), indented by depth.</summary>
        public static string Describe(object value, string name, int depth)
        {
            var indent = new string(' ', depth * 2) + (string.IsNullOrEmpty(name) ? string.Empty : name + " = ");
            if (IsPlain(value))
            {
                return indent + (value?.ToString() ?? "null");
            }
            if (depth > 5)
            {
                return indent + value;
            }
            var type = value.GetType();
            var toString = type.GetMethod("ToString", Type.EmptyTypes).DeclaringType;
            var lines = new List<string> { indent + type.Name };
            if (value is System.Collections.IEnumerable items)
            {
                var index = 0;
                lines[0] = indent + items.Cast<object>().Count() + " items";
                lines.AddRange(items.Cast<object>().Select(item => Describe(item, "[" + index++ + "]", depth + 1)));
            }
            else if (toString != typeof(object) && toString != typeof(ValueType))
            {
                lines[0] = indent + value;
            }
            else
            {
                lines.AddRange(type.GetProperties().Where(p => p.GetIndexParameters().Length == 0).Select(p => Describe(Read(() => p.GetValue(value)), p.Name, depth + 1)));
                lines.AddRange(type.GetFields().Select(f => Describe(f.GetValue(value), f.Name, depth + 1)));
            }
            return string.Join(Environment.NewLine, lines);
        }

        private static object Read(Func<object> get)
        {
            try
            {
                return get();
            }
            catch (Exception exception)
            {
                return (exception.InnerException ?? exception).Message;
            }
        }
    }
}
