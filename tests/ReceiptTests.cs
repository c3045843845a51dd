/*
 * Checks receipt parsing. A two-layout rule project is run over a sample order slip, and each
 * piece is also tested alone: between-words search, line search, fix steps, duplication modes and
 * control-command stripping. project() builds the rules and with() attaches duplication and fix
 * options to a condition. assertSlip holds the fields every successful parse of Slip must give, so
 * the XML round trip and the serial-port test mode reuse the same check.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Xml.Serialization;
using lorvelor.util.extsp;
using Xunit;

namespace stm.tests
{
    public class ReceiptTests
    {
        // An order slip as a POS prints it; ESC a 1 (centre) sits before the phone number.
        const string Slip = "POS 2000\r\n고 객 주 문 서\r\n주소:서울 강남구 역삼동 전화:02-555-1234\r\n요청:101동\r\n요청:202호\r\n"
            + "연락처\r\n\x1B" + "a1010-9876-5432\r\n카드결제\r\n선결제\r\n합계: 12,000원\r\n";

        /// <summary>
        /// Sets both options and returns the same condition, so a condition can be built and
        /// configured inside a single add call.
        /// </summary>
        static rcptCondition with(rcptCondition c, rcptDuplicationOp op, params rcptFixPair[] fix)
        {
            c.DuplicationOp = op;
            c.FixOp = fix;
            return c;
        }

        // A rule set with a layout of another POS first (never matches) and then the slip's layout,
        // using every condition kind.
        static rcptProject project()
        {
            // This layout comes first, so the project must reject it and move on to the second
            // layout for Slip to parse.
            rcptConditionCollection other = new rcptConditionCollection("other", "영수증", "");
            other.add(new rcptConditionSearch(rcptField.dest, "POS", "X"));
            rcptConditionCollection c = new rcptConditionCollection("slip", "주문서", "");
            c.add(new rcptBetweenWords(rcptField.dest, "주소:", "전화:"));
            // The search repeats over both "요청:" lines, and extendByBlank appends each value with
            // a blank after the address, giving "101동 202호" at the end of Destination.
            c.add(with(new rcptConditionSearchRepeat(rcptField.dest, "요청:"), rcptDuplicationOp.extendByBlank,
                new rcptFixPair(rcptFix.newLineByBlank, null)));
            // The phone is taken one line below "연락처". The ESC a 1 prefix is removed by the
            // justify command and the "-" by the fix step, which leaves "01098765432".
            c.add(with(new rcptConditionLine(rcptField.tel, "연락처", 1), rcptDuplicationOp.none,
                new rcptFixPair(rcptFix.remove, "-")));
            c.add(new rcptConditionSearch(rcptField.card, "카드", "Y"));
            c.add(new rcptConditionSearch(rcptField.prepay, "선결제", "Y"));
            // Money is the next column after "합계:", read as a string up to "원", so "12,000" must
            // come out as 12000.
            c.add(new rcptConditionInLine(rcptField.money, "합계:", "NEXTCOLUMN", "STRING", "원"));
            rcptControlCollection cmds = new rcptControlCollection();
            // Length 3 covers ESC, 'a' and one argument char, which is why the "1" after ESC a
            // disappears while the phone digits stay.
            cmds.add(new rcptControlCommand((char)0x1B, 'a', 3, "justify"));
            rcptProject p = new rcptProject(new rcptConditionCollection[] { other, c }, null);
            p.PosAppInfo.CommandCollection = cmds;
            return p;
        }

        static void assertSlip(receiptInfo r)
        {
            Assert.Equal("서울 강남구 역삼동 101동 202호", r.Destination);
            Assert.Equal("01098765432", r.Telephone);
            Assert.True(r.Card);
            Assert.True(r.Prepay);
            Assert.Equal(12000, r.Money);
        }

        [Fact]
        public void project_parses_slip_into_receiptInfo()
        {
            assertSlip(project().parse(Slip));
        }

        [Fact]
        public void project_survives_xml_round_trip()
        {
            XmlSerializer xs = new XmlSerializer(typeof(rcptProject));
            StringWriter w = new StringWriter();
            xs.Serialize(w, project());
            rcptProject p = (rcptProject)xs.Deserialize(new StringReader(w.ToString()));
            // Both end-of-receipt sequences must survive serialization along with every condition,
            // since the parse afterwards must still match the original.
            Assert.Equal(2, p.PosAppInfo.EndOfReceipt.Length);
            assertSlip(p.parse(Slip));
        }

        [Theory]
        [InlineData("가 끝\r\n")]                       // no receipt-start line
        [InlineData("고객주문서\r\n카드결제\r\n")]     // start line, but no destination
        public void no_match_gives_null(string text)
        {
            Assert.Null(project().parse(text));
        }

        [Theory]
        [InlineData("주문서\n주소:ABC 전화:123", "ABC")]                     // both words on one line
        [InlineData("주문서\n전화:0\n주소:AB\nC 전화:2", "ABC")]             // Search2 also above Search
        public void betweenWords_takes_text_after_first_word(string text, string dest)
        {
            // In the second case the first "전화:" line comes before "주소:", so the end word counts
            // only after the start word. The value spans the line break, and "AB" and "C" join
            // without a blank.
            rcptConditionCollection c = new rcptConditionCollection("t", "주문서", "");
            c.add(new rcptBetweenWords(rcptField.dest, "주소:", "전화:"));
            Assert.Equal(dest, c.parse(text).Destination);
        }

        [Fact]
        public void search_of_two_words_finds_its_line()
        {
            // The start word holds a space, while the slip spreads its letters with spaces, and
            // the match must still succeed. The value is the line one below "배달 주소".
            rcptConditionCollection c = new rcptConditionCollection("t", "고객 주문서", "");
            c.add(new rcptConditionLine(rcptField.dest, "배달 주소", 1));
            Assert.Equal("ABC", c.parse("고 객 주 문 서\n배달 주소\nABC").Destination);
        }

        [Theory]
        [InlineData(rcptFix.none, null, "Tel: 010-12\r\n34")]
        [InlineData(rcptFix.remove, "Tel:", " 010-12\r\n34")]
        [InlineData(rcptFix.newLineByBlank, null, "Tel: 010-12 34")]
        [InlineData(rcptFix.removeNewLine, null, "Tel: 010-1234")]
        [InlineData(rcptFix.removeNonDigit, null, "0101234")]
        public void fix_steps_apply_to_value(rcptFix fix, string arg, string expected)
        {
            // Setting Value applies the fix step at once, so reading it back shows the fixed text.
            // For example, removeNewLine drops the CRLF, newLineByBlank turns it into a space, and
            // removeNonDigit keeps only "0101234".
            rcptCondition c = with(new rcptCondition(), rcptDuplicationOp.none, new rcptFixPair(fix, arg));
            c.Value = "Tel: 010-12\r\n34";
            Assert.Equal(expected, c.Value);
        }

        [Theory]
        [InlineData(rcptDuplicationOp.none, "A")]
        [InlineData(rcptDuplicationOp.extend, "AB")]
        [InlineData(rcptDuplicationOp.extendByBlank, "A B")]
        [InlineData(rcptDuplicationOp.overwrite, "B")]
        public void second_destination_combines_per_duplicationOp(rcptDuplicationOp op, string dest)
        {
            // The second condition writes the same field, and its DuplicationOp decides how "B"
            // combines with the "A" already there.
            rcptConditionCollection c = new rcptConditionCollection("t", "주문서", "");
            c.add(new rcptConditionInLine(rcptField.dest, "가:", "NEXTCOLUMN", "BLANK", null));
            c.add(with(new rcptConditionInLine(rcptField.dest, "나:", "NEXTCOLUMN", "BLANK", null), op));
            Assert.Equal(dest, c.parse("주문서\n가:A\n나:B").Destination);
        }

        [Theory]
        [InlineData("AB\x1B!\x08" + "CDEF", "ABCDEF")]
        [InlineData("X\x1B!\x08" + "Y", "XY")]      // command one char before the end
        [InlineData("X\x1B!\x08", "X")]              // command at the very end
        [InlineData("XY\x1B!", "XY\x1B!")]           // cut-off command is kept
        public void control_command_is_stripped(string data, string expected)
        {
            // ESC '!' plus one argument byte make a 3-char command. fix removes whole commands
            // wherever they fall, but one cut short by the end of the data is left as it is.
            rcptControlCollection cmds = new rcptControlCollection();
            cmds.add(new rcptControlCommand((char)0x1B, '!', 3, "font"));
            Assert.Equal(expected, cmds.fix(data));
        }

        [Fact]
        public void one_char_command_is_found_at_the_end()
        {
            // A one-char command is its lead byte alone, and searching from 0 finds it at index 2,
            // the very last position.
            Assert.Equal(2, new rcptControlCommand((char)0x1B, ' ', 1, "esc").search("AB\x1B", 0));
        }

        [Fact]
        public void test_mode_delivers_parsed_receipts_to_callback()
        {
            List<string> raw = new List<string>();
            List<string> ports = new List<string>();
            List<receiptInfo> infos = new List<receiptInfo>();
            // The callback records the port, the raw text and the parsed info of each delivered
            // receipt, so the asserts can check all three.
            ReceiptReceived rr = new ReceiptReceived(project(), (port, data, r) => { ports.Add(port); raw.Add(data); infos.Add(r); },
                "COM3", 9600, Parity.None, StopBits.One, 8, Handshake.None, false, Encoding.UTF8, true);
            // Two cut receipts (ESC i, ESC m): the second has no known layout and is dropped; the
            // tail without an end sequence waits.
            rr.sendTestData(Slip + "\x1Bi" + "광고\r\n\x1Bm" + Slip);
            rr.Close();
            // Only one receipt is delivered, its raw text is exactly Slip (the part before ESC i),
            // and test mode reports it as "COM20" although "COM3" was passed in.
            Assert.Equal(new[] { "COM20" }, ports);
            Assert.Equal(new[] { Slip }, raw);
            assertSlip(infos[0]);
        }
    }
}
