/*
 * Checks the register table CRegData through its public calls: masked and hex-checked edits, the
 * count-prefixed read and write strings, bulk loading from address-value pairs, and lookups. Some
 * cases depend on the static Define.LoginID, which one test switches to Admin and then restores.
 */
using UnitedUI;
using Xunit;

namespace UnitedUI.Tests
{
    public class CRegDataTests
    {
        [Fact]
        public void EditKeepsMaskedBitsAndRejectsNonHex()
        {
            CRegData reg = new CRegData();
            // "4A": the upper four bits are locked for a non-Admin login.
            reg.SetVal("4A", "FF");
            Assert.Equal("0F", reg.GetData("4A").Value);
            // A value that is not hex is refused, so the 0F from the previous edit stays.
            reg.SetVal("4A", "ZZ");
            Assert.Equal("0F", reg.GetData("4A").Value);
        }

        [Fact]
        public void ReadAndWriteStrings()
        {
            CRegData reg = new CRegData();
            int iCnt = reg.Datas.Count;

            string sRead = reg.GetReadStr();
            // The read string is a two-digit hex count followed by one two-character address per
            // register, so its length is 2 + 2 × count, and its first addresses are 00, 01 and 05.
            Assert.Equal(iCnt.ToString("X2"), sRead.Substring(0, 2));
            Assert.Equal(2 + iCnt * 2, sRead.Length);
            Assert.StartsWith("000105", sRead.Substring(2));

            string sAll = reg.GetWriteStr(true);
            // With preserve registers included, the write string is the count followed by the same
            // address-value pairs that a file save gives.
            Assert.Equal(iCnt.ToString("X2") + reg.GetFileSaveStr(), sAll);
            // "00", "61" and "7F" are the preserve registers.
            string sNoPreserve = reg.GetWriteStr(false);
            // Leaving out the three preserve registers lowers the count by three, so the pairs
            // start at address 01 with value 00, and there is no 61 pair.
            Assert.Equal((iCnt - 3).ToString("X2"), sNoPreserve.Substring(0, 2));
            Assert.StartsWith("0100", sNoPreserve.Substring(2));
            Assert.DoesNotContain("6100", sNoPreserve);
        }

        [Fact]
        public void SetValsStopsAtUnknownAddressUnlessAdmin()
        {
            CRegData reg = new CRegData();
            // Three four-character pairs: 01←12, 02←99, 05←A0. Address 02 is not in the table, so
            // for a non-Admin login loading stops there and 05 keeps 00.
            reg.SetVals(3, "0112" + "0299" + "05A0");
            Assert.Equal("12", reg.GetData("01").Value);
            Assert.False(reg.CheckContainsKey("02"));
            Assert.Equal("00", reg.GetData("05").Value);

            Define.LoginID = Define.ELoginIds.Admin;
            try
            {
                // As Admin, the unknown 02 is added and loading goes on to 05.
                reg.SetVals(3, "0112" + "0299" + "05A0");
                Assert.Equal("99", reg.GetData("02").Value);
                Assert.Equal("A0", reg.GetData("05").Value);
                // The read request counts the added register with the rest.
                string sRead = reg.GetReadStr();
                Assert.Equal(((sRead.Length - 2) / 2).ToString("X2"), sRead.Substring(0, 2));
            }
            finally
            {
                Define.LoginID = Define.ELoginIds.None;
            }
        }

        [Fact]
        public void DisplayCountAndLookups()
        {
            CRegData reg = new CRegData();
            Assert.Equal(reg.Datas.Count, reg.RegCnt);
            Assert.Null(reg.GetData(""));
            // An unknown address gives a default register that is not stored.
            Assert.Equal("00", reg.GetData("FE").Addr);
            Assert.False(reg.CheckContainsKey("FE"));
        }

        [Fact]
        public void FileSaveStringReadsBackThroughSetVals()
        {
            CRegData src = new CRegData();
            src.SetVal("01", "A5");
            src.SetVal("7F", "3C");
            string sFile = src.GetFileSaveStr();

            CRegData dst = new CRegData();
            // Each file-save entry is four characters, address then value, so the length divided
            // by four gives the pair count that SetVals needs.
            dst.SetVals(sFile.Length / 4, sFile);
            Assert.Equal(sFile, dst.GetFileSaveStr());
            Assert.Equal("A5", dst.GetData("01").Value);
        }
    }
}
