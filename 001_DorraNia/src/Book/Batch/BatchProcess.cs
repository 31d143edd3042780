using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorraNia.Book.Batch
{
    /// <summary>
    /// 도서관리 목록에서 체크된 도서를 한 권씩 골라 한 항목을 바꾸고 DB 에 다시 저장한다.
    /// mode 0 도서상태, 1 소장위치, 2 반입구분 (RunBatch 의 code 가 콤보 순번),
    /// 3 저자기호, 4 분류기호, 5 별치기호. 회원 일괄수정(User.Batch.BatchProcess)과 같은 방식이며,
    /// 끝나면 이 창이 성공/실패 결과를 보여준다.
    /// </summary>
    public partial class BatchProcess : Form
    {
        private FormInterface frm;
        private int mode;
        private int selector;
        private string value = string.Empty;
        private bool bCheck;
        private int number;

        private int succes = 0;
        private int failed = 0;

        public BatchProcess()
        {
            InitializeComponent();
        }

        public BatchProcess(BookManage _frm, int _mode)
        {
            InitializeComponent();
            frm = _frm;
            mode = _mode;
        }

        /// <summary>
        /// mode 3: _value 저자기호, _check 자동생성. mode 4: _selector 0 입력값으로 바꾸기 / 1 소수점 아래 자리수
        /// 맞추기, _value 분류기호, _check 분류기호가 빈 도서만, _number 자리수. mode 5: _value 별치기호.
        /// </summary>
        public BatchProcess(BookManage _frm, int _mode, int _selector, string _value, bool _check, int _number)
        {
            InitializeComponent();
            frm = _frm;
            mode = _mode;
            selector = _selector;
            value = _value == null ? string.Empty : _value;
            bCheck = _check;
            number = _number;
        }

        /// <summary>
        /// 체크된 도서를 모두 처리한다. 처리한 도서가 있으면 true (결과 창을 보여준다).
        /// </summary>
        public bool RunBatch(int code)
        {
            if (frm == null) return false;

            if (frm.CheckBookList() <= 0)
            {
                MessageBox.Show("선택된 도서가 없습니다.");
                return false;
            }

            int nTotal = frm.BookListTotalCount();
            for (int index = 0; index < nTotal; index++)
            {
                if (!frm.GetCheckBookList(index))
                    continue;

                frm.SelectMarc(index);
                frm.BookListSelect(index);

                string reason = ChangeValue(code);
                if (reason == string.Empty)
                {
                    frm.ModifyMarc(index, true);
                    string result = frm.SaveMarcDB(true, false);
                    if (result == "Success")
                    {
                        // 성공한 도서는 체크를 푼다. 다시 실행하면 실패한 도서만 처리한다.
                        frm.BookListCheck(index, false);
                        succes++;
                        continue;
                    }
                    reason = result == "Lent" ? "대출/예약중" : result == "Required" ? "필수항목 없음" : "저장 실패";
                }

                failed++;
                ListViewItem item = new ListViewItem(frm.GetBookBarcode(index));
                item.SubItems.Add(frm.GetBookName(index));
                item.SubItems.Add(reason);
                list_failed.Items.Add(item);
            }

            label_success.Text = "성공 : " + succes.ToString() + " 권";
            label_failed.Text = "실패 : " + failed.ToString() + " 권";
            return true;
        }

        /// <summary>선택된 도서의 항목을 바꾼다. 바꿀 수 없으면 그 까닭을 돌려준다.</summary>
        private string ChangeValue(int code)
        {
            switch (mode)
            {
                case 0:
                    frm.ChangeBookState(code);
                    break;
                case 1:
                    frm.ChangeBookLocation(code);
                    break;
                case 2:
                    frm.ChangeBookIn(code);
                    break;
                case 3:
                    if (bCheck)
                    {
                        // 설정(AUTHORCODE, TOTAL)에 따라 저자/서명으로 저자기호를 만든다.
                        if (!frm.CreateAuthorCode(frm.GetBookInfo("AUTHOR"), frm.GetBookInfo("BOOKNAME"), true))
                            return "저자기호 생성 실패";
                    }
                    else
                    {
                        frm.BookAuthorCode(value);
                    }
                    break;
                case 4:
                    string category = frm.GetBookInfo("CATEGORY");
                    if (bCheck && category != string.Empty)
                        return "분류기호 있음";
                    if (selector == 0)
                    {
                        frm.Category(value);
                    }
                    else
                    {
                        // 소수점 아래를 number 자리로 자른다 (예: 813.62 를 1자리로 하면 813.6).
                        int dot = category.IndexOf('.');
                        if (dot >= 0)
                        {
                            if (number <= 0)
                                category = category.Substring(0, dot);
                            else if (category.Length > dot + 1 + number)
                                category = category.Substring(0, dot + 1 + number);
                        }
                        frm.Category(category);
                    }
                    break;
                case 5:
                    frm.ExCate(value);
                    break;
            }
            return string.Empty;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
