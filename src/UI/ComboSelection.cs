namespace Emu4RemoteMonitor.UI
{
    public class ComboSelection
    {
        /// <summary>
        /// ComboBoxに表示する値
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 表示名
        /// </summary>
        public string Name { get; set; }

    
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComboSelection()
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">比較・参照用の値</param>
        /// <param name="name">表示する名称</param>
        public ComboSelection(int value, string name)
        {
            Value = value;
            Name = name;
        }
    }
}
