/*
 * Holds two plain data types with no validation: PLU is a product record of code, parent ID, name,
 * price, shelf life and pinyin abbreviation, and FieldItem is one field setting from the print
 * configuration screen. Every property reads and writes its own private field directly. The types
 * do not reference each other, and no setter checks ranges or rejects null.
 */
namespace velveRex.Class
{
    /// <summary>
    /// There is no constructor, so the string properties stay null and the numeric ones stay 0
    /// until a caller assigns them.
    /// </summary>
    public class PLU
    {
        private string _Code;
        /// <summary>
        /// 获取或者设置PLU代码， 如：S97650600054
        /// </summary>
        public string LfCode
        {
            get { return _Code; }
            set { _Code = value; }
        }

        /// <summary>
        /// Any int is stored as given, and 0 is both the default and a value a caller could assign,
        /// so an unset FatherID cannot be told apart from one set to 0.
        /// </summary>
        private int _fatherID;
        /// <summary>
        /// 获取或者设置PLU对应的FatherID
        /// </summary>
        public int FatherID
        {
            get { return _fatherID; }
            set { _fatherID = value; }
        }

        private string _Name;
        /// <summary>
        /// 获取或者设置PLU的名称，如：鲶鱼
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Stored as a double exactly as assigned, with no rounding or sign check.
        /// </summary>
        private double _Price;
        /// <summary>
        /// 获取或者设置PLU的价格
        /// </summary>
        public double Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        /// <summary>
        /// Negative or zero day counts are kept as given, because the setter does no range check.
        /// </summary>
        private int _KeepDays;
        /// <summary>
        /// 获取或者设置商品的保质期
        /// </summary>
        public int KeepDays
        {
            get { return _KeepDays; }
            set { _KeepDays = value; }
        }

        private string _PY;
        /// <summary>
        /// 获取或者设置PLU的拼音缩写
        /// </summary>
        public string PY
        {
            get { return _PY; }
            set { _PY = value; }
        }
    }

    /// <summary>
    /// 打印配置界面中的字段配置
    /// </summary>
    public class FieldItem
    {
        /// <summary>
        /// The indexes default to 0, and every string starts as empty, so readers can compare or
        /// concatenate them without a null check until a setter assigns null.
        /// </summary>
        private ExpressionsOption _Expression;
        private int _ExteriorFieldIndex;
        private string _ExteriorFieldName;
        private int _FieldIndex;
        private string _FieldName;
        private string _FieldType;
        private string _FieldValue;
        private string _ReplaceValue;

        #region 构造函数
        /// <summary>
        /// Sets every field explicitly, so a new FieldItem has the eoNull expression, zero indexes
        /// and empty strings rather than nulls.
        /// </summary>
        public FieldItem()
        {
            _Expression = ExpressionsOption.eoNull;
            _ExteriorFieldIndex = 0;
            _ExteriorFieldName = "";
            _FieldIndex = 0;
            _FieldName = "";
            _FieldType = "";
            _FieldValue = "";
            _ReplaceValue = "";
        }
        #endregion

        /// <summary>
        /// 获取或者设置字段配置的条件
        /// </summary>
        public ExpressionsOption Expressions
        {
            get { return _Expression; }
            // Any ExpressionsOption value is accepted, and nothing here links the chosen
            // expression to FieldValue or ReplaceValue.
            set { _Expression = value; }
        }

        /// <summary>
        /// 获取或者设置外部字段的索引
        /// </summary>
        public int ExteriorFieldIndex
        {
            get { return _ExteriorFieldIndex; }
            set { _ExteriorFieldIndex = value; }
        }

        /// <summary>
        /// 获取或者设置外部字段的名称
        /// </summary>
        public string ExteriorFieldName
        {
            get { return _ExteriorFieldName; }
            set { _ExteriorFieldName = value; }
        }

        /// <summary>
        /// 获取或者设置字段的索引
        /// </summary>
        public int FieldIndex
        {
            get { return _FieldIndex; }
            set { _FieldIndex = value; }
        }

        /// <summary>
        /// 获取或者设置字段的名称
        /// </summary>
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        /// <summary>
        /// 获取或者设置字段的类型
        /// </summary>
        public string FieldType
        {
            get { return _FieldType; }
            set { _FieldType = value; }
        }

        /// <summary>
        /// 获取或者设置字段的值
        /// </summary>
        public string FieldValue
        {
            get { return _FieldValue; }
            set { _FieldValue = value; }
        }

        /// <summary>
        /// 获取或者设置字段的值得替换内容
        /// </summary>
        public string ReplaceValue
        {
            get { return _ReplaceValue; }
            set { _ReplaceValue = value; }
        }
    }

}
