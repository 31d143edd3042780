/*
 * Builds a two-level tree of Korean Decimal Classification codes from a static table and lets the
 * user pick a code or type one. Selecting any node copies its bare code into the text box. Apply,
 * or a double click on a leaf, hands the trimmed box text to the owning BookManage form and closes
 * the window. The table's row order decides the tree's shape, because each division attaches to
 * the most recent main class above it.
 */
using System;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// 분류기호 검색: the KDC main classes and divisions as a tree. 적용 (or a double click)
    /// writes the chosen or typed class number into the classification box of BookManage.
    /// </summary>
    public partial class Category : Form
    {
        /// <summary>
        /// Receives the chosen code through its Category method; set once by the constructor.
        /// </summary>
        private BookManage frm;

        // 한국십진분류법(KDC) 주류와 강목: code, name.
        private static readonly string[,] KDC = {
            { "000", "총류" }, { "010", "도서학, 서지학" }, { "020", "문헌정보학" }, { "030", "백과사전" },
            { "040", "강연집, 수필집, 연설문집" }, { "050", "일반 연속간행물" }, { "060", "일반 학회, 단체, 협회, 기관" },
            { "070", "신문, 저널리즘" }, { "080", "일반 전집, 총서" }, { "090", "향토자료" },
            { "100", "철학" }, { "110", "형이상학" }, { "120", "인식론, 인과론, 인간학" }, { "130", "철학의 체계" },
            { "140", "경학" }, { "150", "동양철학, 동양사상" }, { "160", "서양철학" }, { "170", "논리학" },
            { "180", "심리학" }, { "190", "윤리학, 도덕철학" },
            { "200", "종교" }, { "210", "비교종교" }, { "220", "불교" }, { "230", "기독교" }, { "240", "도교" },
            { "250", "천도교" }, { "270", "힌두교, 브라만교" }, { "280", "이슬람교" }, { "290", "기타 제종교" },
            { "300", "사회과학" }, { "310", "통계자료" }, { "320", "경제학" }, { "330", "사회학, 사회문제" },
            { "340", "정치학" }, { "350", "행정학" }, { "360", "법학" }, { "370", "교육학" },
            { "380", "풍습, 예절, 민속학" }, { "390", "국방, 군사학" },
            { "400", "자연과학" }, { "410", "수학" }, { "420", "물리학" }, { "430", "화학" }, { "440", "천문학" },
            { "450", "지학" }, { "460", "광물학" }, { "470", "생명과학" }, { "480", "식물학" }, { "490", "동물학" },
            { "500", "기술과학" }, { "510", "의학" }, { "520", "농업, 농학" }, { "530", "공학, 공업일반" },
            { "540", "건축, 건축학" }, { "550", "기계공학" }, { "560", "전기공학, 통신공학, 전자공학" },
            { "570", "화학공학" }, { "580", "제조업" }, { "590", "생활과학" },
            { "600", "예술" }, { "620", "조각, 조형미술" }, { "630", "공예" }, { "640", "서예" },
            { "650", "회화, 도화, 디자인" }, { "660", "사진예술" }, { "670", "음악" }, { "680", "공연예술, 매체예술" },
            { "690", "오락, 스포츠" },
            { "700", "언어" }, { "710", "한국어" }, { "720", "중국어" }, { "730", "일본어, 기타 아시아제어" },
            { "740", "영어" }, { "750", "독일어" }, { "760", "프랑스어" }, { "770", "스페인어, 포르투갈어" },
            { "780", "이탈리아어" }, { "790", "기타 제어" },
            { "800", "문학" }, { "810", "한국문학" }, { "820", "중국문학" }, { "830", "일본문학, 기타 아시아문학" },
            { "840", "영미문학" }, { "850", "독일문학" }, { "860", "프랑스문학" }, { "870", "스페인, 포르투갈문학" },
            { "880", "이탈리아문학" }, { "890", "기타 제문학" },
            { "900", "역사" }, { "910", "아시아" }, { "920", "유럽" }, { "930", "아프리카" }, { "940", "북아메리카" },
            { "950", "남아메리카" }, { "960", "오세아니아, 양극지방" }, { "980", "지리" }, { "990", "전기" }
        };

        public Category(BookManage frm)
        {
            InitializeComponent();
            this.frm = frm;
            // Runs after InitializeComponent because it fills tree_category, which must already
            // exist.
            LoadCategory();
        }

        private void LoadCategory()
        {
            // Holds the last main-class node seen, so the table must begin with a code ending in
            // "00" or the first division would have no parent.
            TreeNode main = null;
            // GetLength(0) is the number of code/name rows. For example, "000" becomes a root,
            // "010" to "090" become its children, and then "100" starts a new root.
            for (int i = 0; i < KDC.GetLength(0); i++)
            {
                TreeNode node = new TreeNode(KDC[i, 0] + " " + KDC[i, 1]);
                // The tag keeps only the code, so selecting "510 의학" puts "510" into the box
                // rather than the label text.
                node.Tag = KDC[i, 0];
                // A code ending in "00" is a main class; the divisions under it follow it.
                if (KDC[i, 0].EndsWith("00"))
                {
                    tree_category.Nodes.Add(node);
                    main = node;
                }
                else
                    main.Nodes.Add(node);
            }
        }

        private void tree_category_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Main classes and divisions both fill the box, and the user may still overwrite it by
            // hand before applying.
            txt_code.Text = e.Node.Tag.ToString();
        }

        private void tree_category_DoubleClick(object sender, EventArgs e)
        {
            // Applies only on leaf nodes. Every main class here has divisions, so double-clicking
            // one just leaves it to the tree's own expand or collapse.
            if (tree_category.SelectedNode != null && tree_category.SelectedNode.Nodes.Count == 0)
                btn_apply_Click(sender, e);
        }

        private void btn_apply_Click(object sender, EventArgs e)
        {
            // Whitespace counts as empty; the window stays open so the user can pick again.
            if (txt_code.Text.Trim() == "")
            {
                MessageBox.Show("분류기호를 선택해주세요.");
                return;
            }
            // The text is passed as typed and is not checked against the table, so any
            // hand-entered code is accepted.
            frm.Category(txt_code.Text.Trim());
            Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Closes without touching BookManage; the designer also makes this the cancel button,
            // so Esc does the same.
            Close();
        }
    }
}
