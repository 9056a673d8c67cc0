/*
 * Pairs any object value with a display string so one list entry can carry both. The constructor
 * sets both, and either can be replaced later through its property.
 */
using System;
using System.Windows.Forms;

namespace DeviceClient.Util
{
    class ComboBoxItem
    {
        private Object _value;
        private string _text;

        public object Value
        {
            get 
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        public ComboBoxItem(object cValue, string cText)
        {
            _value = cValue;
            _text = cText;
        }
    }
}
