/*
 * Runs a configured menu query with the bill header values filled in, then shows the result.
 */
using System.Data;
using Talsanix.Business.Impl;
using Talsanix.Model;
using Talsanix.Util;

namespace Talsanix.Control
{
    /// <summary>
    /// 常用工具菜单
    /// </summary>
    public class CommonMenu
    {
        private readonly MyControl _myControl;

        public CommonMenu(DynamicModel model, MyControl myControl)
        {
            _myControl = myControl;
        }

        /// <summary>
        /// 以表头控件值执行菜单SQL,并提示其结果
        /// </summary>
        public void Apply(DataRow menuRow)
        {
            var result = BaseImpl.GetDataRowResult(_myControl.ReplaceParentControlValue(menuRow["menu_sql"] + ""));
            // Shows the first column of the first result row; when there is no row, the menu name
            // is shown instead.
            MessageUtil.Show(result == null ? menuRow["menuname"] + "" : result[0] + "");
        }
    }
}
