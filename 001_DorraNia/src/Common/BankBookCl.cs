using System;
using System.Collections.Generic;

namespace DorraNia.Common
{
    /// <summary>
    /// 독서통장 인쇄 양식 (통장프린터 FPBP3220, PR2를 통해 출력)
    /// </summary>
    public static class BankBookCl
    {
        /// <summary>통장 한 면에 찍히는 대출/반납 내역 줄 수</summary>
        public const int ROWS_PER_PAGE = 20;

        // 내역 첫 줄 위치와 각 항목의 시작 컬럼
        private const int HISTORY_TOP = 4;
        private static readonly int[] HISTORY_COLS = { 2, 10, 16, 22, 52, 68 };

        private static string Open(string port)
        {
            if (!PR2.OpenPort(port))
            {
                return "통장프린터가 연결되지 않았습니다. (" + port + ")";
            }
            PR2.GeneralReset();
            if (!PR2.InsertPaper())
            {
                PR2.ClosePort();
                return "통장을 프린터에 넣어주세요.";
            }
            PR2.SetCPI(10);
            PR2.setLPI(6);
            return string.Empty;
        }

        private static void Close()
        {
            PR2.EjectPaper();
            PR2.ClosePort();
        }

        /// <summary>
        /// 통장 첫 페이지(회원정보, 대출규정, 도서관 안내)를 출력합니다.
        /// msglist: 이름, 회원번호, 가입일, 발급일, 발급회차, 도서관, 주소, 전화, 홈페이지,
        /// 이용시간1~3, "대출권수|대출기간|연장횟수|연장기간"
        /// </summary>
        public static string PrintFirstPage(string port, List<string> msglist)
        {
            if (msglist == null || msglist.Count < 13)
            {
                return "통장발급 정보가 올바르지 않습니다.";
            }

            string err = Open(port);
            if (err != string.Empty)
            {
                return err;
            }

            string[] rule = msglist[12].Split('|');

            PR2.GoToAbsLine(3);
            PR2.BoldString(1);
            PR2.SendDataCol("성    명 : " + msglist[0], 4);
            PR2.SendDataCol("회원번호 : " + msglist[1], 40);
            PR2.BoldString(0);
            PR2.GoToAbsLine(5);
            PR2.SendDataCol("가 입 일 : " + msglist[2], 4);
            PR2.SendDataCol("발 급 일 : " + msglist[3], 40);
            PR2.GoToAbsLine(7);
            PR2.SendDataCol("발급회차 : " + msglist[4] + "회", 4);
            PR2.GoToAbsLine(9);
            PR2.SendDataCol(string.Format("대출 {0}권 / {1}일", rule[0], rule.Length > 1 ? rule[1] : ""), 4);
            if (rule.Length > 3 && rule[2] != "")
            {
                PR2.SendDataCol(string.Format("연장 {0}회 / {1}일", rule[2], rule[3]), 40);
            }

            PR2.GoToAbsLine(13);
            PR2.DoubleWidth(1);
            PR2.SendDataCol(msglist[5], 4);
            PR2.DoubleWidth(0);
            int line = 15;
            for (int i = 6; i < 12; i++)
            {
                if (msglist[i].Trim() == "")
                {
                    continue;
                }
                PR2.GoToAbsLine(line++);
                PR2.SendDataCol(msglist[i], 4);
            }

            Close();
            return "통장발급 완료";
        }

        /// <summary>
        /// 대출/반납 내역을 통장의 page 면, row 줄부터 출력합니다. 한 면이 다 차면 멈추고
        /// 출력한 줄 수를 돌려줍니다 (연결 실패 등은 -1, message에 사유).
        /// lines의 각 항목: 날짜, 구분, 분류, 서명, 저자, 반납예정일
        /// </summary>
        public static int PrintHistory(string port, int page, int row, List<string[]> lines, out string message)
        {
            message = Open(port);
            if (message != string.Empty)
            {
                return -1;
            }

            int count = 0;
            while (count < lines.Count && row + count <= ROWS_PER_PAGE)
            {
                string[] item = lines[count];
                PR2.GoToAbsLine(HISTORY_TOP + row + count - 1);
                for (int i = 0; i < item.Length && i < HISTORY_COLS.Length; i++)
                {
                    PR2.SendDataCol(item[i], HISTORY_COLS[i]);
                }
                count++;
            }

            Close();
            message = count < lines.Count ? page + "면이 모두 찼습니다. 다음 면을 펴서 넣고 다시 출력해주세요." : "통장출력 완료";
            return count;
        }
    }
}
