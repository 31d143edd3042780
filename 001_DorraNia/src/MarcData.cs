/*
 * Holds one MARC record's values as public strings and has no parsing logic of its own. Code that
 * fills it writes the fields directly, and consumers copy them out by name. Init resets every
 * field to "". MarcReadProcess tests a field against "" to decide whether a value exists, so an
 * instance should be initialized before it is filled.
 */
namespace DorraNia
{
    /// <summary>
    /// One parsed MARC record: AnalysisMarc.MarcAnalysis fills it from the leader, 008 and the
    /// data fields, and BookManage copies it into the book list and the entry form.
    /// </summary>
    public class MarcData
    {
        /// <summary>
        /// No field is validated here. Whatever string is assigned is kept as is, so width and
        /// format rules belong to the code that fills the fields.
        /// </summary>
        public string RecordState;
        public string RecordType;
        public string BookLevel;
        public string InputLevel;
        public string WriteLevel;
        public string Relation;
        public string YearType;
        public string Year1;
        public string Year2;
        public string Nation;
        public string University;
        public string Modify;
        public string Annex;
        public string Language;
        public string Corp;
        public string Picturetype;
        public string Target;
        public string DataSection;
        public string ContentType;
        public string Commite;
        public string Paper;
        public string Index;
        public string Liter;
        public string Period;
        public string ISBN;
        /// <summary>
        /// Barcode and the title fields are among the values MarcReadProcess copies into the book
        /// list. The raw record is passed separately, not stored here.
        /// </summary>
        public string Barcode;
        public string ClaimNum;
        public string CopyNum;
        public string Ex_Cate;
        public string Category;
        public string AuthorCode;
        public string Author;
        /// <summary>
        /// BookName and BookNameNum are kept apart. MarcReadProcess joins them as BookName + "." +
        /// BookNameNum only when BookNameNum is not "", so "History" and "2" become "History.2".
        /// </summary>
        public string BookName;
        public string BookNameNum;
        public string TotalName;
        public string Location;
        public string Publish;
        public string Year;
        public string Page;
        public string Size;
        public string Attach;
        public string Price;

        /// <summary>
        /// Sets every field to an empty string, so a tag the record lacks reads as "".
        /// </summary>
        public void Init()
        {
            // Each field is set to "" rather than left null, so a test such as BookNameNum != ""
            // treats a missing value as missing; a null field would count as present.
            RecordState = "";
            RecordType = "";
            BookLevel = "";
            InputLevel = "";
            WriteLevel = "";
            Relation = "";
            YearType = "";
            Year1 = "";
            Year2 = "";
            Nation = "";
            University = "";
            Modify = "";
            Annex = "";
            Language = "";
            Corp = "";
            Picturetype = "";
            Target = "";
            DataSection = "";
            ContentType = "";
            Commite = "";
            Paper = "";
            Index = "";
            Liter = "";
            Period = "";
            ISBN = "";
            Barcode = "";
            ClaimNum = "";
            CopyNum = "";
            Ex_Cate = "";
            Category = "";
            AuthorCode = "";
            Author = "";
            BookName = "";
            BookNameNum = "";
            TotalName = "";
            Location = "";
            Publish = "";
            Year = "";
            Page = "";
            Size = "";
            Attach = "";
            // After Init, a second fill of the same object starts from empty values, and fields
            // the new record lacks do not keep the previous record's values.
            Price = "";
        }
    }
}
