namespace DalbeTec
{
    /// <summary>
    /// Plain data holder. Fields stay at zero or null until the caller fills them.
    /// </summary>
    public class CadBarInput
    {
        /// <summary>
        /// 绑定几何体的名称
        /// </summary>
        public string barName;
        /// <summary>
        /// 绑定几何体的面积分
        /// </summary>
        public double barArea;
        /// <summary>
        /// 绑定几何体的X坐标
        /// </summary>
        public double x;
        /// <summary>
        /// 绑定几何体的Y坐标
        /// </summary>
        public double y;

        public CadBarInput()
        {
        }             
    }
}
