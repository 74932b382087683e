/*
 * Builds and reads the bill header controls. InitControl turns each definition row into a label or
 * a LabelEdit placed at its x, y, width and height, and it remembers which control belongs to
 * which definition. The other methods go through that map to fill values from a data row, lock
 * fields, check required ones and put header values into SQL text. InitControl must run before the
 * other methods, which otherwise see no fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talsanix.Control.Model;
using Talsanix.Util;

namespace Talsanix.Control
{
    /// <summary>
    /// 单据表头控件
    /// </summary>
    public class MyControl
    {
        /// <summary>
        /// Keyed by the ControlModel instance itself, so lookups only work with objects taken from
        /// ControlModels.
        /// </summary>
        private readonly Dictionary<ControlModel, System.Windows.Forms.Control> _controls = new Dictionary<ControlModel, System.Windows.Forms.Control>();

        public List<ControlModel> ControlModels { get; } = new List<ControlModel>();
        public bool CanExecControl { get; set; }

        /// <summary>
        /// 按控件定义在面板上生成控件
        /// </summary>
        public void InitControl(DataTable table, System.Windows.Forms.Control panel)
        {
            foreach (DataRow row in table.Rows)
            {
                var model = new ControlModel(row);
                System.Windows.Forms.Control control;
                // Types 99 and 100 become plain labels with no editor. FindControl later returns
                // null for them, so they are skipped when values are read, filled or substituted.
                if (model.FieldType == 99 || model.FieldType == 100)
                    control = new Label { Text = model.Caption };
                else if (model.FieldType == 2)
                    control = new LabelDateEdit { LabelText = model.Caption, Required = model.Required };
                else
                    control = new LabelTextEdit { LabelText = model.Caption, Required = model.Required };
                control.Name = model.FieldName;
                control.Location = new Point(Convert.ToInt32(row["x"]), Convert.ToInt32(row["y"]));
                control.Size = new Size(Convert.ToInt32(row["width"]), Convert.ToInt32(row["height"]));
                panel.Controls.Add(control);
                // Calling InitControl again appends to the existing lists rather than replacing
                // them.
                ControlModels.Add(model);
                _controls[model] = control;
            }
        }

        public LabelEdit FindControl(ControlModel model)
        {
            System.Windows.Forms.Control control;
            // Returns null for unknown models and for plain labels, because labels are not
            // LabelEdit.
            return _controls.TryGetValue(model, out control) ? control as LabelEdit : null;
        }

        public string GetControlValue(ControlModel model)
        {
            var control = FindControl(model);
            return control == null ? null : control.EditText;
        }

        public void SetAllControlValue(DataRow row)
        {
            foreach (var model in ControlModels)
            {
                var control = FindControl(model);
                // Fields missing from the row keep their current text.
                if (control == null || !row.Table.Columns.Contains(model.FieldName)) continue;
                var value = row[model.FieldName];
                // Dates are written in yyyy-MM-dd form; a database null becomes an empty string.
                control.EditText = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : value + "";
            }
        }

        public void SetReadOnlyControl(string fieldName, bool readOnly)
        {
            // Field names are matched case-insensitively and the first match is used; unknown
            // names are ignored.
            var model = ControlModels.FirstOrDefault(m => m.FieldName.Equals(fieldName, StringComparison.OrdinalIgnoreCase));
            var control = model == null ? null : FindControl(model);
            if (control != null) control.ReadOnly = readOnly;
        }

        /// <summary>
        /// 必填项检查
        /// </summary>
        public bool VerifyNull()
        {
            // Checking stops at the first empty required field, in definition order, so only one
            // message is shown.
            foreach (var model in ControlModels.Where(m => m.Required))
            {
                if (string.IsNullOrWhiteSpace(GetControlValue(model)))
                {
                    MessageUtil.Show(string.Format("{0}不能为空!", model.Caption));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 以表头控件值替换[字段名]
        /// </summary>
        public string ReplaceParentControlValue(string text)
        {
            foreach (var model in ControlModels)
            {
                var value = GetControlValue(model);
                // Fields without an editor return null and are left untouched, and replacements
                // are applied in definition order.
                if (value != null) text = ReplaceHelper.ReplaceParam(text, model.FieldName, value);
            }
            return text;
        }
    }
}
