/*
 * Turns a decimal amount into words. It writes the amount with two decimals and splits the integer
 * digits into lakh-and-crore groups of one or two digits, taken from the left. Each group is named
 * with its unit, and the two decimal digits are worded as paisa. ToWordEnglish and ToWordNepali
 * run the same cascade of length checks and differ only in their unit texts and in how the result
 * is closed. Both get every group's words from Inword_2_digit_Nepalese, which parses the digits
 * and looks them up in InTextNepalese. Working values are kept in instance fields that each call
 * overwrites.
 */
using System;

namespace Attendance.BLL
{
  /// <summary>
  /// Both ToWord methods write the same instance fields, so two conversions running at once on one
  /// instance would mix their results; use one instance per thread.
  /// </summary>
  public  class AmountWording
    {

        /// <summary>
        /// The amount as text with exactly two decimals, e.g. 1234.5 becomes "1234.50"; LeftPart
        /// and RightPart are cut from it.
        /// </summary>
        private string strnumis;
        /// <summary>
        /// Position of the '.' in strnumis, which separates the integer digits from the two decimal
        /// digits.
        /// </summary>
        private int colex;
        /// <summary>
        /// Integer digits still to be worded; each matching length block cuts its group off the
        /// front, and the last one or two digits are worded at the end.
        /// </summary>
        private string LeftPart = "";
        /// <summary>
        /// The two decimal digits, "00" to "99", worded as paisa when above zero.
        /// </summary>
        private string RightPart = "";
        /// <summary>
        /// The group of one or two digits just cut from the front of LeftPart, e.g. "2" from "2345"
        /// in the four-digit block.
        /// </summary>
        private string FirstLetter = "";
        /// <summary>
        /// Length of LeftPart, recomputed after every cut; its value picks which block runs next.
        /// </summary>
        private int ln_left;
        /// <summary>
        /// Unit text appended after the current group's words.
        /// </summary>
        private string msgis = "";
        /// <summary>
        /// Words for the current group; empty when the group is zero, which the blocks use to leave
        /// out the unit text.
        /// </summary>
        private string wordis = "";
        /// <summary>
        /// The result being built, cleared at the start of each conversion.
        /// </summary>
        private string Inword = "";
        private string textInNepali = "";
        #region Amount in English

        /// <summary>
        /// Example: 1234567890.00 splits as 1 | 23 | 45 | 67 | 8 | 90, followed by Arba, Karod,
        /// Lakh, Thousand and Hundred in turn. Grouping covers integer parts of up to ten digits.
        /// The sign is removed, as in ToWordNepali.
        /// </summary>
        public string ToWordEnglish(decimal Amount)
        {
            Amount = Math.Abs(Amount);
            // Without this reset, the words of the previous call on this instance would lead the
            // new result.
            Inword = "";
            
            // Format "0.00" gives plain digits with no group separators and rounds to two places,
            // e.g. 1234.567 becomes "1234.57", so RightPart is always exactly two characters.
            strnumis = Amount.ToString("0.00");
            colex = strnumis.IndexOf('.');
            LeftPart = strnumis.Substring(0, colex);
            int c = strnumis.Length;
            RightPart = strnumis.Substring(colex + 1);
            ln_left = LeftPart.Length;
            // The blocks below form a cascade tested top to bottom. Lengths 10, 8, 6 and 4 cut one
            // digit and lengths 9, 7, 5 and 3 cut two, so every length from 3 to 10 ends with one
            // or two digits left. E.g. 8 digits run the 8, 7, 5 and 3 blocks, and 6 digits run the
            // 6, 5 and 3 blocks.
            if (ln_left == 10)
            {
                FirstLetter = LeftPart.Substring(0, 1);
                msgis = "Arba";
                // No zero test is needed here: formatted digits carry no leading zero, so a
                // ten-digit part starts with 1 to 9.
                Inword = Inword + Inword_2_digit_Nepalese(FirstLetter) + msgis;
                LeftPart = LeftPart.Substring(1, ln_left - 1);
                ln_left = LeftPart.Length;
            }
            // Reached for a nine-digit part or right after the Arba block. In the second case the
            // pair can be "00", and since this block has no zero test, the unit text is still
            // appended after the empty words.
            if (ln_left == 9)
            {
                FirstLetter = LeftPart.Substring(0, 2);
                msgis = "Karod";
                Inword = Inword + Inword_2_digit_Nepalese(FirstLetter) + msgis;
                LeftPart = LeftPart.Substring(2, ln_left - 2);
                ln_left = LeftPart.Length;
            }
            // Only an eight-digit part gets here, because the ten- and nine-digit paths go from 9
            // straight to 7. Inword is therefore still empty, so wordis holds just this digit's
            // words and is not doubled when added to Inword.
            if (ln_left == 8)
            {
                FirstLetter = LeftPart.Substring(0, 1);
                wordis = Inword + Inword_2_digit_Nepalese(FirstLetter);
                msgis = "Karod";
                if (wordis.Length > 0)
                    if (FirstLetter != "0")
                    {
                        Inword = Inword + wordis + msgis;
                    }
                LeftPart = LeftPart.Substring(1, ln_left - 1);
                ln_left = LeftPart.Length;
            }
            // Two lakh digits. A "00" pair gives empty words, so both tests keep the unit out;
            // e.g. 10050000 names 1 Karod, skips Lakh, then names 50 Thousand.
            if (ln_left == 7)
            {
                msgis = "Lakh";
                FirstLetter = LeftPart.Substring(0, 2);
                wordis = Inword_2_digit_Nepalese(FirstLetter);
                if (wordis.Length > 0)
                    if (FirstLetter != "00")
                    {
                        Inword = Inword + wordis + msgis;
                    }
                LeftPart = LeftPart.Substring(2, ln_left - 2);
                ln_left = LeftPart.Length;
            }
            // Reached only by six-digit parts, which have a single lakh digit; e.g. 345678 names 3
            // Lakh, then 45 Thousand, 6 Hundred and 78.
            if (ln_left == 6)
            {
                msgis = "Lakh ";
                FirstLetter = LeftPart.Substring(0, 1);
                wordis = Inword_2_digit_Nepalese(FirstLetter);
                if (wordis.Length > 0)
                    if (FirstLetter != "0")
                    {

                        Inword = Inword + wordis + msgis;
                    }
                LeftPart = LeftPart.Substring(1, ln_left - 1);
                ln_left = LeftPart.Length;
            }
            // Thousands as a pair, reached from the 7 and 6 blocks or directly by a five-digit
            // part; a "00" pair adds nothing.
            if (ln_left == 5)
            {
                msgis = "Thousand ";
                FirstLetter = LeftPart.Substring(0, 2);
                wordis = Inword_2_digit_Nepalese(FirstLetter);
                if (wordis.Length > 0)
                    if (FirstLetter != "00")
                    {
                        Inword = Inword + wordis + msgis;
                    }
                LeftPart = LeftPart.Substring(2, ln_left - 2);
                ln_left = LeftPart.Length;
            }
            // Only a four-digit part takes this single thousands digit before the hundreds block.
            if (ln_left == 4)
            {
                msgis = "Thousand ";
                FirstLetter = LeftPart.Substring(0, 1);
                wordis = Inword_2_digit_Nepalese(FirstLetter);
                if (wordis.Length > 0)
                    if (FirstLetter != "0")
                    {
                        Inword = Inword + wordis + msgis;
                    }

                LeftPart = LeftPart.Substring(1, ln_left - 1);
                ln_left = LeftPart.Length;
            }
            // Hundreds digit; after it exactly two digits remain, which may be "00", as in 500.
            if (ln_left == 3)
            {
                msgis = "Hundred ";
                FirstLetter = LeftPart.Substring(0, 1);
                wordis = Inword_2_digit_Nepalese(FirstLetter);
                if (wordis.Length > 0)
                    if (FirstLetter != "0")
                    {
                        Inword = Inword + wordis + msgis;
                    }
                LeftPart = LeftPart.Substring(1, ln_left - 1);
                ln_left = LeftPart.Length;
            }
            // LeftPart now holds one or two digits for parts up to ten digits long. Each branch
            // appends the same words, and "0" or "00" adds nothing. A part of eleven or more
            // digits matches no block and reaches Convert.ToInt32 whole, which throws
            // OverflowException.
            if (ln_left < 2)
            {

                if (Convert.ToInt32(RightPart) > 0)
                {
                    Inword = Inword + Inword_2_digit_Nepalese(LeftPart);
                }
                else
                {
                    Inword = Inword + Inword_2_digit_Nepalese(LeftPart);
                }
            }
            else
            {
                Inword = Inword + Inword_2_digit_Nepalese(LeftPart);
            }
            // Paisa are added only when the decimal digits are above zero, always after a "<"
            // marker.
            if (Convert.ToInt32(RightPart) > 0)
            {
                Inword = Inword + "" + "<" + Inword_2_digit_Nepalese(RightPart) + " Paisa ";
            }
            // " Only." is added in every case, so 0.00 returns just that tail. Trace of 1234.50:
            // the 4 block adds One Thousand, the 3 block Two Hundred, "34" adds Thirty Four, and
            // "50" adds Fifty Paisa after the marker.
            return Inword + " Only.";
        }


        #endregion

        #region Amount in Nepali

        /// <summary>
        /// Runs the same digit cascade and paisa test as ToWordEnglish with other unit texts.
        /// Instead of a fixed tail, it ends with one of two fixed closing suffixes: one after
        /// amounts without paisa, another after the paisa words.
        /// </summary>
        public string ToWordNepali(decimal Amount)
        {
            Amount = Math.Abs(Amount);
            Inword = "";
            strnumis = Amount.ToString("0.00");
            colex = strnumis.IndexOf('.');
            LeftPart = strnumis.Substring(0, colex);
            int c = strnumis.Length;
            RightPart = strnumis.Substring(colex + 1);
            ln_left = LeftPart.Length;
            if (ln_left == 10)
            {
                FirstLetter = LeftPart.Substring(0, 1);
                msgis = "Arab";
                Inword = Inword + Inword_2_digit_Nepalese(FirstLetter) + msgis;
                LeftPart = LeftPart.Substring(1, ln_left - 1);
                ln_left = LeftPart.Length;
            }
            // As in ToWordEnglish, this pair has no zero test, so after the Arab digit a "00" pair
            // still brings the Crore unit.
            if (ln_left == 9)
            {
                FirstLetter = LeftPart.Substring(0, 2);
                msgis = "Crore";
                Inword = Inword + Inword_2_digit_Nepalese(FirstLetter) + msgis;
                LeftPart = LeftPart.Substring(2, ln_left - 2);
                ln_left = LeftPart.Length;
            }
            if (ln_left == 8)
            {
                FirstLetter = LeftPart.Substring(0, 1);
                // Only eight-digit parts get here, so Inword is still empty and wordis is this
                // digit's words alone.
                wordis = Inword + Inword_2_digit_Nepalese(FirstLetter);
                msgis = "Crore";
                if (wordis.Length > 0)
                    if (FirstLetter != "0")
                    {
                        Inword = Inword + wordis + msgis;
                    }
                LeftPart = LeftPart.Substring(1, ln_left - 1);
                ln_left = LeftPart.Length;
            }
            if (ln_left == 7)
            {
                // The Lakha and Thousand unit texts carry a space on both sides, unlike their
                // English counterparts.
                msgis = " Lakha ";
                FirstLetter = LeftPart.Substring(0, 2);
                wordis = Inword_2_digit_Nepalese(FirstLetter);
                if (wordis.Length > 0)
                    if (FirstLetter != "00")
                    {
                        Inword = Inword + wordis + msgis;
                    }
                LeftPart = LeftPart.Substring(2, ln_left - 2);
                ln_left = LeftPart.Length;
            }
            if (ln_left == 6)
            {
                msgis = " Lakha ";
                FirstLetter = LeftPart.Substring(0, 1);
                wordis = Inword_2_digit_Nepalese(FirstLetter);
                if (wordis.Length > 0)
                    if (FirstLetter != "0")
                    {

                        Inword = Inword + wordis + msgis;
                    }
                LeftPart = LeftPart.Substring(1, ln_left - 1);
                ln_left = LeftPart.Length;
            }
            if (ln_left == 5)
            {
                msgis = " Thousand ";
                FirstLetter = LeftPart.Substring(0, 2);
                wordis = Inword_2_digit_Nepalese(FirstLetter);
                if (wordis.Length > 0)
                    if (FirstLetter != "00")
                    {
                        Inword = Inword + wordis + msgis;
                    }
                LeftPart = LeftPart.Substring(2, ln_left - 2);
                ln_left = LeftPart.Length;
            }
            if (ln_left == 4)
            {
                msgis = " Thousand ";
                FirstLetter = LeftPart.Substring(0, 1);
                wordis = Inword_2_digit_Nepalese(FirstLetter);
                if (wordis.Length > 0)
                    if (FirstLetter != "0")
                    {
                        Inword = Inword + wordis + msgis;
                    }

                LeftPart = LeftPart.Substring(1, ln_left - 1);
                ln_left = LeftPart.Length;
            }
            if (ln_left == 3)
            {
                // The hundreds unit is a fixed text appended right after the digit's words, with
                // no space of its own.
                msgis = ";o";
                FirstLetter = LeftPart.Substring(0, 1);
                wordis = Inword_2_digit_Nepalese(FirstLetter);
                if (wordis.Length > 0)
                    if (FirstLetter != "0")
                    {
                        Inword = Inword + wordis + msgis;
                    }
                LeftPart = LeftPart.Substring(1, ln_left - 1);
                ln_left = LeftPart.Length;
            }
            // The cascade always leaves one or two digits, so this test holds for every part of up
            // to ten digits.
            if (ln_left <= 2)
            {

                // With non-zero paisa only the integer words go here, since the closing suffix
                // then follows the paisa words; a value above zero already rules out "00".
                if (Convert.ToInt32(RightPart) > 0 && RightPart != "00")
                {
                    Inword = Inword + Inword_2_digit_Nepalese(LeftPart);
                }
                else if (LeftPart != "00")
                {
                    Inword = Inword + Inword_2_digit_Nepalese(LeftPart) + " dfq M";
                }
                else
                { Inword = Inword + " dfq M"; }

            }
            // Exactly one closing suffix ends the result: this one when the paisa are non-zero,
            // otherwise the one added above.
            if (Convert.ToInt32(RightPart) > 0)
            {
                Inword = Inword + "" + "<" + Inword_2_digit_Nepalese(RightPart) + "k};f dfq M";
            }
            // Unlike ToWordEnglish, no extra tail is added here.
            return Inword;
        }

      #endregion

        /// <summary>
        /// The single word source for both ToWord methods. The digit string is parsed, so "05"
        /// gives 5 and "00" gives 0, then looked up in InTextNepalese, which returns empty text for
        /// 0. Callers pass only digit substrings of the formatted amount; other text would make
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public string Inword_2_digit_Nepalese(string NumInString)
        {


                return InTextNepalese(Convert.ToInt32(NumInString));
      
        }
        /// <summary>
        /// Holds the same words for 1 to 99 as InTextNepalese, except that here 1 to 4 and 84 to 86
        /// have no padding spaces. It parses its string with Convert.ToInt16, so values beyond
        /// -32768 to 32767 throw OverflowException, and 0 or any value outside 1 to 99 gives empty
        /// text.
        /// </summary>
        private static string GetTen(string Num)
        {

            string store_text = "";

            switch (Convert.ToInt16(Num))
            {
                case 1:
                    store_text = "One";
                    break;
                case 2:
                    store_text = "Two";
                    break;
                case 3:
                    store_text = "Three";
                    break;
                case 4:
                    store_text = "Four";
                    break;
                case 5:
                    store_text = "Five";

                    break;
                case 6:
                    store_text = "Six";
                    break;
                case 7:
                    store_text = "Seven";
                    break;
                case 8:
                    store_text = "Eight";
                    break;
                case 9:
                    store_text = "Nine";
                    break;
                case 10:
                    store_text = "Ten";
                    break;
                case 11:
                    store_text = "Eleven";
                    break;
                case 12:
                    store_text = "Tweleve";
                    break;
                case 13:
                    store_text = "Thirteen";
                    break;
                case 14:
                    store_text = "Fourteen";
                    break;
                case 15:
                    store_text = "Fifteen";
                    break;
                case 16:
                    store_text = "Sixteen";
                    break;
                case 17:
                    store_text = "Seventeen";
                    break;
                case 18:
                    store_text = "Eighteen";
                    break;
                case 19:
                    store_text = "Nineteen";
                    break;
                case 20:
                    store_text = "twenty";
                    break;
                case 21:
                    store_text = "Twenty One";
                    break;
                case 22:
                    store_text = "Twent Two";
                    break;
                case 23:
                    store_text = "Twenty Three";
                    break;
                case 24:
                    store_text = "Twenty Four";
                    break;
                case 25:
                    store_text = "Twenty Five";
                    break;
                case 26:
                    store_text = "Twenty Six";
                    break;
                case 27:
                    store_text = "Twenty Seven";
                    break;
                case 28:
                    store_text = "Twenty Eight";
                    break;
                case 29:
                    store_text = "Twenty Nine";
                    break;
                case 30:
                    store_text = "Thirty";
                    break;
                case 31:
                    store_text = "Thirty One";
                    break;
                case 32:
                    store_text = "Thirty Two";
                    break;
                case 33:
                    store_text = "Thirty Three";
                    break;
                case 34:
                    store_text = "Thirty Four";
                    break;
                case 35:
                    store_text = "Thirty Five";
                    break;
                case 36:
                    store_text = "Thirty Six";
                    break;
                case 37:
                    store_text = "Thirty Seven";
                    break;
                case 38:
                    store_text = "Thirty Eight";
                    break;
                case 39:
                    store_text = "Thirty Nine";
                    break;
                case 40:
                    store_text = "Fourty";
                    break;
                case 41:
                    store_text = "Fourty One";
                    break;
                case 42:
                    store_text = "Fourty Two";
                    break;
                case 43:
                    store_text = "Fourty Three";
                    break;
                case 44:
                    store_text = "Fourty Four";
                    break;
                case 45:
                    store_text = "Fourty Five";
                    break;
                case 46:
                    store_text = "Fourty Six";
                    break;
                case 47:
                    store_text = "Fourty Seven";
                    break;
                case 48:
                    store_text = "Fourty Eight";
                    break;
                case 49:
                    store_text = "Fourty Nine";
                    break;
                case 50:
                    store_text = "Fifty";
                    break;
                case 51:
                    store_text = "Fifty One";
                    break;
                case 52:
                    store_text = "Fifty Two";
                    break;
                case 53:
                    store_text = "Fifty Three";
                    break;
                case 54:
                    store_text = "Fifty Four";
                    break;
                case 55:
                    store_text = "Fifty Five";
                    break;
                case 56:
                    store_text = "Fifty Six";
                    break;
                case 57:
                    store_text = "Fifty Seven";
                    break;
                case 58:
                    store_text = "Fifty Eight";
                    break;
                case 59:
                    store_text = "Fifty Nine";
                    break;
                case 60:
                    store_text = "Sixty";
                    break;
                case 61:
                    store_text = "Sixty One";
                    break;
                case 62:
                    store_text = "Sixty Two";
                    break;
                case 63:
                    store_text = "Sixty Three";
                    break;
                case 64:
                    store_text = "Sixty Four";
                    break;
                case 65:
                    store_text = "Sixty Five";
                    break;
                case 66:
                    store_text = "Sixty Six";
                    break;
                case 67:
                    store_text = "Sixty Seven";
                    break;
                case 68:
                    store_text = "Sixty Eight";
                    break;
                case 69:
                    store_text = "Sixty Nine";
                    break;
                case 70:
                    store_text = "Seventy";
                    break;
                case 71:
                    store_text = "Seventy One";
                    break;
                case 72:
                    store_text = "Seventy Two";
                    break;
                case 73:
                    store_text = "Seventy Three";
                    break;
                case 74:
                    store_text = "Seventy Four";
                    break;
                case 75:
                    store_text = "Seventy Five ";
                    break;
                case 76:
                    store_text = "Seventy Six";
                    break;
                case 77:
                    store_text = "Seventy Seven";
                    break;
                case 78:
                    store_text = " Seventy Eight";
                    break;
                case 79:
                    store_text = " Seventy Nine";
                    break;
                case 80:
                    store_text = "Eighty";
                    break;
                case 81:
                    store_text = "Eighty One";
                    break;
                case 82:
                    store_text = "Eighty Two";
                    break;
                case 83:
                    store_text = "Eighty Three";
                    break;
                case 84:
                    store_text = "Eighty Four";
                    break;
                case 85:
                    store_text = "Eighty Five";
                    break;
                case 86:
                    store_text = "Eighty Six";
                    break;
                case 87:
                    store_text = "Eighty Seven";
                    break;
                case 88:
                    store_text = "Eighty Eight";
                    break;
                case 89:
                    store_text = "Eighty Nine";
                    break;
                case 90:
                    store_text = "Ninety";
                    break;
                case 91:
                    store_text = "Ninety One";
                    break;
                case 92:
                    store_text = "Ninety Two";
                    break;
                case 93:
                    store_text = "Ninety Three";
                    break;
                case 94:
                    store_text = "Ninety Four";
                    break;
                case 95:
                    store_text = "Ninety Five";
                    break;
                case 96:
                    store_text = "Ninety Six";
                    break;
                case 97:
                    store_text = "Ninety Seven";
                    break;
                case 98:
                    store_text = "Ninety Eight";
                    break;
                case 99:
                    store_text = "Ninety Nine";
                    break;


            }

            // Empty text means no case matched; numbers outside the table throw nothing here.
            return store_text;
        }

        #region Generate Amount in Nepalese Text
        /// <summary>
        /// Maps 1 to 99 to words. Any other value, including 0, negatives and 100 or more, returns
        /// empty text, and the ToWord methods rely on that empty result to drop the unit text of a
        /// zero group.
        /// </summary>
        public string InTextNepalese( int Anumber)
        {

            string store_text = "";

            switch (Anumber)
            {

                // Words for 1 to 4 carry a space on each side and most others none, so the gap
                // before a following unit text depends on this table. E.g. 4 followed by "Thousand
                // " reads " Four Thousand ", while 5 is joined to it with no space.
                case 1:
                    store_text = " One ";
                    break;
                case 2:
                    store_text = " Two ";
                    break;
                case 3:
                    store_text = " Three ";
                    break;
                case 4:
                    store_text = " Four ";
                    break;
                case 5:
                    store_text = "Five";

                    break;
                case 6:
                    store_text = "Six";
                    break;
                case 7:
                    store_text = "Seven";
                    break;
                case 8:
                    store_text = "Eight";
                    break;
                case 9:
                    store_text = "Nine";
                    break;
                case 10:
                    store_text = "Ten";
                    break;
                case 11:
                    store_text = "Eleven";
                    break;
                case 12:
                    store_text = "Tweleve";
                    break;
                case 13:
                    store_text = "Thirteen";
                    break;
                case 14:
                    store_text = "Fourteen";
                    break;
                case 15:
                    store_text = "Fifteen";
                    break;
                case 16:
                    store_text = "Sixteen";
                    break;
                case 17:
                    store_text = "Seventeen";
                    break;
                case 18:
                    store_text = "Eighteen";
                    break;
                case 19:
                    store_text = "Nineteen";
                    break;
                case 20:
                    store_text = "twenty";
                    break;
                case 21:
                    store_text = "Twenty One";
                    break;
                case 22:
                    store_text = "Twent Two";
                    break;
                case 23:
                    store_text = "Twenty Three";
                    break;
                case 24:
                    store_text = "Twenty Four";
                    break;
                case 25:
                    store_text = "Twenty Five";
                    break;
                case 26:
                    store_text = "Twenty Six";
                    break;
                case 27:
                    store_text = "Twenty Seven";
                    break;
                case 28:
                    store_text = "Twenty Eight";
                    break;
                case 29:
                    store_text = "Twenty Nine";
                    break;
                case 30:
                    store_text = "Thirty";
                    break;
                case 31:
                    store_text = "Thirty One";
                    break;
                case 32:
                    store_text = "Thirty Two";
                    break;
                case 33:
                    store_text = "Thirty Three";
                    break;
                case 34:
                    store_text = "Thirty Four";
                    break;
                case 35:
                    store_text = "Thirty Five";
                    break;
                case 36:
                    store_text = "Thirty Six";
                    break;
                case 37:
                    store_text = "Thirty Seven";
                    break;
                case 38:
                    store_text = "Thirty Eight";
                    break;
                case 39:
                    store_text = "Thirty Nine";
                    break;
                case 40:
                    store_text = "Fourty";
                    break;
                case 41:
                    store_text = "Fourty One";
                    break;
                case 42:
                    store_text = "Fourty Two";
                    break;
                case 43:
                    store_text = "Fourty Three";
                    break;
                case 44:
                    store_text = "Fourty Four";
                    break;
                case 45:
                    store_text = "Fourty Five";
                    break;
                case 46:
                    store_text = "Fourty Six";
                    break;
                case 47:
                    store_text = "Fourty Seven";
                    break;
                case 48:
                    store_text = "Fourty Eight";
                    break;
                case 49:
                    store_text = "Fourty Nine";
                    break;
                case 50:
                    store_text = "Fifty";
                    break;
                case 51:
                    store_text = "Fifty One";
                    break;
                case 52:
                    store_text = "Fifty Two";
                    break;
                case 53:
                    store_text = "Fifty Three";
                    break;
                case 54:
                    store_text = "Fifty Four";
                    break;
                case 55:
                    store_text = "Fifty Five";
                    break;
                case 56:
                    store_text = "Fifty Six";
                    break;
                case 57:
                    store_text = "Fifty Seven";
                    break;
                case 58:
                    store_text = "Fifty Eight";
                    break;
                case 59:
                    store_text = "Fifty Nine";
                    break;
                case 60:
                    store_text = "Sixty";
                    break;
                case 61:
                    store_text = "Sixty One";
                    break;
                case 62:
                    store_text = "Sixty Two";
                    break;
                case 63:
                    store_text = "Sixty Three";
                    break;
                case 64:
                    store_text = "Sixty Four";
                    break;
                case 65:
                    store_text = "Sixty Five";
                    break;
                case 66:
                    store_text = "Sixty Six";
                    break;
                case 67:
                    store_text = "Sixty Seven";
                    break;
                case 68:
                    store_text = "Sixty Eight";
                    break;
                case 69:
                    store_text = "Sixty Nine";
                    break;
                case 70:
                    store_text = "Seventy";
                    break;
                case 71:
                    store_text = "Seventy One";
                    break;
                case 72:
                    store_text = "Seventy Two";
                    break;
                case 73:
                    store_text = "Seventy Three";
                    break;
                case 74:
                    store_text = "Seventy Four";
                    break;
                case 75:
                    // A few entries, here and for 78, 79 and 84 to 86, also carry a leading or
                    // trailing space.
                    store_text = "Seventy Five ";
                    break;
                case 76:
                    store_text = "Seventy Six";
                    break;
                case 77:
                    store_text = "Seventy Seven";
                    break;
                case 78:
                    store_text = " Seventy Eight";
                    break;
                case 79:
                    store_text = " Seventy Nine";
                    break;
                case 80:
                    store_text = "Eighty";
                    break;
                case 81:
                    store_text = "Eighty One";
                    break;
                case 82:
                    store_text = "Eighty Two";
                    break;
                case 83:
                    store_text = "Eighty Three";
                    break;
                case 84:
                    store_text = " Eighty Four";
                    break;
                case 85:
                    store_text = " Eighty Five";
                    break;
                case 86:
                    store_text = " Eighty Six";
                    break;
                case 87:
                    store_text = "Eighty Seven";
                    break;
                case 88:
                    store_text = "Eighty Eight";
                    break;
                case 89:
                    store_text = "Eighty Nine";
                    break;
                case 90:
                    store_text = "Ninety";
                    break;
                case 91:
                    store_text = "Ninety One";
                    break;
                case 92:
                    store_text = "Ninety Two";
                    break;
                case 93:
                    store_text = "Ninety Three";
                    break;
                case 94:
                    store_text = "Ninety Four";
                    break;
                case 95:
                    store_text = "Ninety Five";
                    break;
                case 96:
                    store_text = "Ninety Six";
                    break;
                case 97:
                    store_text = "Ninety Seven";
                    break;
                case 98:
                    store_text = "Ninety Eight";
                    break;
                case 99:
                    store_text = "Ninety Nine";
                    break;

            }

            return store_text;
        }
        #endregion
   }
}
