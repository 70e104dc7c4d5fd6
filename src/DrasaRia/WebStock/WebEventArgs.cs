using System;
namespace DrasaRia.WebStock
{
    /// <summary>
    /// 用于自定义委托对象的参数
    /// </summary>
    public class WebEventArgs : EventArgs { }
}
