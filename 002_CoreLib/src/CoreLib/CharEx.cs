/*
 * Character tests for parsing numbers: plus or minus sign, plus alone, a period, or any character
 * of the current thread culture's decimal separator.
 */
namespace CoreLib
{
    public struct CharEx
    {
        private const char CHAR_PLUS = '+';
        private const char CHAR_MINUS = '-';
        private const char CHAR_POINT = '.';

        /// <summary>
        /// Checks every character of the separator string, so a separator of several characters
        /// matches any one of them.
        /// </summary>
        public static bool IsDecimalSeparator(char ch)
        {
            string decimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            for (int i = 0; i < decimalSeparator.Length; ++i)
            {
                if (decimalSeparator[i] == ch)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsPlusOrMinus(char ch)
        {
            return ch == CHAR_PLUS || ch == CHAR_MINUS;
        }
        public static bool IsPlus(char ch)
        {
            return ch == CHAR_PLUS;
        }
        public static bool IsPoint(char ch)
        {
            return ch == CHAR_POINT;
        }
    }
}
