/*
 * Helpers that work from the program directory: the print folder path, a native report call, and
 * loading a form from a DLL at run time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Talsanix.Util
{
    public static class PubUtil
    {
        /// <summary>
        /// 打印文件目录
        /// </summary>
        public static string PrintFileAbsolutelyPath => Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print")).FullName;
    }

    /// <summary>
    /// 调用报表DLL打印
    /// </summary>
    public static class DelphiHelper
    {
        [DllImport("report")]
        private static extern int PrintReport(string path, string filePath, string file, string sql, string sql1, string fileType, string sql2);

        public static int LoadDelphiDll(string path, string filePath, string file, string sql, string sql1, string fileType, string sql2)
        {
            return PrintReport(path, filePath, file, sql, sql1, fileType, sql2);
        }
    }

    /// <summary>
    /// 动态加载的窗体
    /// </summary>
    public class DllForm
    {
        public Form SubForm { get; set; }
    }

    public static class FormHelper
    {
        /// <summary>
        /// 加载程序目录下的DLL窗体,以args创建
        /// </summary>
        public static DllForm LoadDllForm(string dllName, string[] args)
        {
            var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dllName));
            // First throws if the assembly has no Form subclass. If it has several, the order that
            // GetTypes returns decides which one is used.
            var type = assembly.GetTypes().First(t => t.IsSubclassOf(typeof(Form)));
            // The array is wrapped in object[] so that it is passed as the constructor's single
            // string[] argument, rather than spread across separate arguments.
            return new DllForm { SubForm = (Form)Activator.CreateInstance(type, new object[] { args }) };
        }
    }
}
