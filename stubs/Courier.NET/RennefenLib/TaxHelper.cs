// Часть заглушки хоста Courier.NET (stand-in): проверки реквизитов (ИНН, КПП, ОГРН, ОКПО, БИК, счета) по контрольным разрядам.
using System;
using System.Text.RegularExpressions;

namespace RennefenLib.util
{
    // Проверки налоговых реквизитов: "" - значение верно, иначе краткая причина ошибки.
    public static class TaxHelper
    {
        private static readonly Regex kppMask = new Regex(@"^\d{4}[\dA-Z]{2}\d{3}$");

        // Только цифры и одна из допустимых длин
        internal static bool IsDigits(string s, params int[] lengths)
        {
            if (String.IsNullOrEmpty(s) || Array.IndexOf(lengths, s.Length) < 0) return false;
            foreach (char c in s)
                if (c < '0' || c > '9') return false;
            return true;
        }

        // Контрольная цифра ИНН: сумма произведений mod 11 mod 10
        private static int InnDigit(string s, int[] w)
        {
            int sum = 0;
            for (int i = 0; i < w.Length; i++) sum += (s[i] - '0') * w[i];
            return sum % 11 % 10;
        }

        public static string checkBIK(string bik)
        {
            if (String.IsNullOrEmpty(bik)) return "БИК не указан";
            if (!IsDigits(bik, 9)) return "БИК должен состоять из 9 цифр";
            if (!bik.StartsWith("04")) return "БИК должен начинаться с 04";
            return "";
        }

        public static string checkINN(string inn)
        {
            if (String.IsNullOrEmpty(inn)) return "ИНН не указан";
            if (!IsDigits(inn, 10, 12)) return "ИНН должен состоять из 10 или 12 цифр";
            bool ok;
            if (inn.Length == 10)
                ok = InnDigit(inn, new[] { 2, 4, 10, 3, 5, 9, 4, 6, 8 }) == inn[9] - '0';
            else
                ok = InnDigit(inn, new[] { 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 }) == inn[10] - '0'
                  && InnDigit(inn, new[] { 3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 }) == inn[11] - '0';
            return ok ? "" : "Неверное контрольное число ИНН";
        }

        // required - пустое значение считается ошибкой
        public static string checkKPP(string kpp, bool required)
        {
            if (String.IsNullOrEmpty(kpp)) return required ? "КПП не указан" : "";
            if (kpp.Length != 9) return "КПП должен состоять из 9 символов";
            return kppMask.IsMatch(kpp) ? "" : "Неверный формат КПП";
        }

        // ОГРН (13 цифр) или ОГРНИП (15 цифр)
        public static string checkOGRN(string ogrn, bool required = true)
        {
            if (String.IsNullOrEmpty(ogrn)) return required ? "ОГРН не указан" : "";
            if (!IsDigits(ogrn, 13, 15)) return "ОГРН должен состоять из 13 цифр (ОГРНИП - из 15)";
            int n = ogrn.Length;
            long body = long.Parse(ogrn.Substring(0, n - 1));
            long check = body % (n == 13 ? 11 : 13) % 10;
            if (check == ogrn[n - 1] - '0') return "";
            return n == 13 ? "Неверное контрольное число ОГРН" : "Неверное контрольное число ОГРНИП";
        }

        // ОКПО: 8 цифр (юр. лицо), 10 (ИП); 5-значный код банка без контрольного разряда
        public static string checkOKPO(string okpo)
        {
            if (String.IsNullOrEmpty(okpo)) return "ОКПО не указан";
            if (!IsDigits(okpo, 5, 8, 10)) return "ОКПО должен состоять из 5, 8 или 10 цифр";
            if (okpo.Length == 5) return "";
            int check = OkpoSum(okpo, 0);
            if (check == 10)
            {
                check = OkpoSum(okpo, 2);
                if (check == 10) check = 0;
            }
            return check == okpo[okpo.Length - 1] - '0' ? "" : "Неверное контрольное число ОКПО";
        }

        // Сумма по весам 1..10 (циклически), начиная с 1 + shift, mod 11
        private static int OkpoSum(string s, int shift)
        {
            int sum = 0;
            for (int i = 0; i < s.Length - 1; i++) sum += (s[i] - '0') * ((i + shift) % 10 + 1);
            return sum % 11;
        }
    }

    // Проверка ключа банковских счетов (веса 7,1,3) относительно БИК
    public static class BankHelper
    {
        // Ключ верен, если сумма произведений на 7,1,3 кратна 10
        private static bool KeyOk(string control)
        {
            int[] w = { 7, 1, 3 };
            int sum = 0;
            for (int i = 0; i < control.Length; i++) sum += (control[i] - '0') * w[i % 3];
            return sum % 10 == 0;
        }

        public static string checkBankCorrAccountNum(string account, string bik)
        {
            if (String.IsNullOrEmpty(account)) return "Корреспондентский счет не указан";
            if (!TaxHelper.IsDigits(account, 20)) return "Корреспондентский счет должен состоять из 20 цифр";
            if (!account.StartsWith("301")) return "Корреспондентский счет должен начинаться с 301";
            if (!TaxHelper.IsDigits(bik, 9)) return "Неверный БИК";
            return KeyOk("0" + bik.Substring(4, 2) + account) ? "" : "Неверный ключ корреспондентского счета";
        }

        public static string checkBankAccountNum(string account, string bik)
        {
            if (String.IsNullOrEmpty(account)) return "Расчетный счет не указан";
            if (!TaxHelper.IsDigits(account, 20)) return "Расчетный счет должен состоять из 20 цифр";
            if (!TaxHelper.IsDigits(bik, 9)) return "Неверный БИК";
            string tail = bik.Substring(6, 3);
            // Для РКЦ (БИК оканчивается на 000, 001, 002) - "0" + 5-6 разряды БИК
            string prefix = (tail == "000" || tail == "001" || tail == "002") ? "0" + bik.Substring(4, 2) : tail;
            return KeyOk(prefix + account) ? "" : "Неверный ключ расчетного счета";
        }
    }
}
