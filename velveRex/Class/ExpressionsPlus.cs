/*
 * Adds the integer Multiple, zero by default, to a field's value read as a double and stores the
 * sum back as text; for example, Multiple 5 turns "2" into "7". Values that cannot be converted
 * are left unchanged.
 */
using System;
using System.Windows.Forms;

namespace velveRex.Class {
    public class ExpressionsPlus {
        private int m_multiple;

        public void Execute(FieldItem fieldItem) {
            try {
                fieldItem.FieldValue = (Convert.ToDouble(fieldItem.FieldValue) + m_multiple).ToString();
            }
            catch {

            }
        }

        public int Multiple {
            get {
                return m_multiple;
            }
            set {
                m_multiple = value;
            }
        }

        public ExpressionsPlus () {
            m_multiple = 0;            
        }
    }
}
