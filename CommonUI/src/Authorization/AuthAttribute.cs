using System;

namespace CommonUI.Authorization
{
    /// <summary>
    /// 功能权限声明：放在窗体（或模块）类上表示打开它需要的权限，放在属性上表示其中一项操作
    /// （编辑、审核、导入……）需要的权限。写作 [Auth(...)] 或 [AuthAttribute(...)]，
    /// 参数按名称给出。
    /// </summary>
    /// <remarks>
    /// FunctionKey is matched exactly against MenuPopedomInfo.GUID by AuthHelper. A class may carry
    /// the attribute more than once, and a derived class sees the attributes of its base classes
    /// (AuthHelper.JudgeFormAuth asks for inherited ones).
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public class AuthAttribute : Attribute
    {
        private string _FunctionKey;
        private string _FunctionSummary;
        private string _FunctionDesc;

        /// <summary>
        /// 功能键（GUID 文本）
        /// </summary>
        public string FunctionKey
        {
            get { return _FunctionKey; }
            set { _FunctionKey = value; }
        }

        /// <summary>
        /// 功能名称，例如“商品品项查看”
        /// </summary>
        public string FunctionSummary
        {
            get { return _FunctionSummary; }
            set { _FunctionSummary = value; }
        }

        /// <summary>
        /// 功能说明
        /// </summary>
        public string FunctionDesc
        {
            get { return _FunctionDesc; }
            set { _FunctionDesc = value; }
        }
    }
}
