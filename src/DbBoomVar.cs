/*
 * Holds one flat set of values for chemist, container, product, run and work-in records, each
 * exposed as a public property over a private backing field. Nothing is computed or checked: every
 * getter returns its field and every setter stores the value unchanged, so the object only carries
 * what callers put in. No constructor is declared, so a new instance has its five int fields at 0
 * and its string fields at null until set. No property reads or updates another, so values from
 * different groups can be mixed freely in one instance.
 */
namespace DALRIRIA
{
    /// <summary>
    /// As a class, an instance is passed by reference, so a setter call made through one holder is
    /// seen by every other holder of the same instance.
    /// </summary>
    public class DbBoomVar
    {
        /// <summary>
        /// An int cannot be null, so an unset CHEMISTID reads 0, and a caller cannot tell it apart
        /// from an ID explicitly set to 0; the other int IDs behave the same way.
        /// </summary>
        int boomCHEMISTID;
        public int CHEMISTID
        {
            get { return boomCHEMISTID; }
            set { boomCHEMISTID = value; }
        }
        /// <summary>
        /// String fields start at null, not empty, so a caller reading one that was never set must
        /// handle null before calling string methods on it.
        /// </summary>
        string boomCHEMISTINITIALS;
        public string CHEMISTINITIALS
        {
            get { return boomCHEMISTINITIALS; }
            set { boomCHEMISTINITIALS = value; }
        }
        string boomCHEMISTNAME;
        public string CHEMISTNAME
        {
            get { return boomCHEMISTNAME; }
            set { boomCHEMISTNAME = value; }
        }
        string boomCHEMISTORD;
        public string CHEMISTORD
        {
            get { return boomCHEMISTORD; }
            set { boomCHEMISTORD = value; }
        }
        /// <summary>
        /// CONTAINERID and CON_TYPE are independent; setting the ID does not load or change the
        /// type.
        /// </summary>
        int boomCONTAINERID;
        public int CONTAINERID
        {
            get { return boomCONTAINERID; }
            set { boomCONTAINERID = value; }
        }
        string boomCON_TYPE;
        public string CON_TYPE
        {
            get { return boomCON_TYPE; }
            set { boomCON_TYPE = value; }
        }
        int boomPRODUCTID;
        public int PRODUCTID
        {
            get { return boomPRODUCTID; }
            set { boomPRODUCTID = value; }
        }
        string boomPRODUCTLMKNUM;
        public string PRODUCTLMKNUM
        {
            get { return boomPRODUCTLMKNUM; }
            set { boomPRODUCTLMKNUM = value; }
        }
        string boomPRODUCTNAME;
        public string PRODUCTNAME
        {
            get { return boomPRODUCTNAME; }
            set { boomPRODUCTNAME = value; }
        }
        string boomPRODUCTMATRIX;
        public string PRODUCTMATRIX
        {
            get { return boomPRODUCTMATRIX; }
            set { boomPRODUCTMATRIX = value; }
        }
        string boomPRODUCTUNNUM;
        public string PRODUCTUNNUM
        {
            get { return boomPRODUCTUNNUM; }
            set { boomPRODUCTUNNUM = value; }
        }
        /// <summary>
        /// The health, fire and reactive values are kept as raw text with no parsing, so "3" and "
        /// 3" are stored as different values and any numeric range must be checked by the caller.
        /// </summary>
        string boomPRODUCTHEALTH;
        public string PRODUCTHEALTH
        {
            get { return boomPRODUCTHEALTH; }
            set { boomPRODUCTHEALTH = value; }
        }
        string boomPRODUCTFIRE;
        public string PRODUCTFIRE
        {
            get { return boomPRODUCTFIRE; }
            set { boomPRODUCTFIRE = value; }
        }
        string boomPRODUCTREACTIVE;
        public string PRODUCTREACTIVE
        {
            get { return boomPRODUCTREACTIVE; }
            set { boomPRODUCTREACTIVE = value; }
        }
        string boomPRODUCTCONTACT;
        public string PRODUCTCONTACT
        {
            get { return boomPRODUCTCONTACT; }
            set { boomPRODUCTCONTACT = value; }
        }
        string boomPRODUCTWARNING;
        public string PRODUCTWARNING
        {
            get { return boomPRODUCTWARNING; }
            set { boomPRODUCTWARNING = value; }
        }
        /// <summary>
        /// The setter accepts any text, including empty or non-date strings, so comparing two
        /// expiry values needs parsing first; as text, "10/1" sorts before "9/1".
        /// </summary>
        string boomPRODUCTEXPIRES;
        public string PRODUCTEXPIRES
        {
            get { return boomPRODUCTEXPIRES; }
            set { boomPRODUCTEXPIRES = value; }
        }
        string boomPRODUCTTARGET;
        public string PRODUCTTARGET
        {
            get { return boomPRODUCTTARGET; }
            set { boomPRODUCTTARGET = value; }
        }
        string boomPRODUCTFACTOR;
        public string PRODUCTFACTOR
        {
            get { return boomPRODUCTFACTOR; }
            set { boomPRODUCTFACTOR = value; }
        }
        string boomPRODUCTHISPEC;
        public string PRODUCTHISPEC
        {
            get { return boomPRODUCTHISPEC; }
            set { boomPRODUCTHISPEC = value; }
        }
        /// <summary>
        /// Stock is text, so arithmetic needs a conversion first; adding the strings "12" and "3"
        /// concatenates them into "123" instead of giving 15, and a non-numeric value will fail to
        /// parse.
        /// </summary>
        string boomPRODUCTSTOCK;
        public string PRODUCTSTOCK
        {
            get { return boomPRODUCTSTOCK; }
            set { boomPRODUCTSTOCK = value; }
        }
        string boomPRODUCTLOCATION;
        public string PRODUCTLOCATION
        {
            get { return boomPRODUCTLOCATION; }
            set { boomPRODUCTLOCATION = value; }
        }
        string boomPRODUCTSpecInstr;
        public string PRODUCTSpecInstr
        {
            get { return boomPRODUCTSpecInstr; }
            set { boomPRODUCTSpecInstr = value; }
        }
        /// <summary>
        /// RUNID, RUNCODE and RUN are separate fields, and setting one never fills or clears the
        /// others.
        /// </summary>
        int boomRUNID;
        public int RUNID
        {
            get { return boomRUNID; }
            set { boomRUNID = value; }
        }
        string boomRUNCODE;
        public string RUNCODE
        {
            get { return boomRUNCODE; }
            set { boomRUNCODE = value; }
        }
        string boomRUN;
        public string RUN
        {
            get { return boomRUN; }
            set { boomRUN = value; }
        }
        int boomWORKINID;
        public int WORKINID
        {
            get { return boomWORKINID; }
            set { boomWORKINID = value; }
        }
        /// <summary>
        /// The date is stored as whatever string the caller supplies, with no format enforced, so
        /// the same day can appear in different forms across instances.
        /// </summary>
        string boomWORKINDATE;
        public string WORKINDATE
        {
            get { return boomWORKINDATE; }
            set { boomWORKINDATE = value; }
        }
        string boomWORKINLMKNUM;
        public string WORKINLMKNUM
        {
            get { return boomWORKINLMKNUM; }
            set { boomWORKINLMKNUM = value; }
        }
        string boomWORKINCUSTCODE;
        public string WORKINCUSTCODE
        {
            get { return boomWORKINCUSTCODE; }
            set { boomWORKINCUSTCODE = value; }
        }
        string boomWORKINLAB;
        public string WORKINLAB
        {
            get { return boomWORKINLAB; }
            set { boomWORKINLAB = value; }
        }
        string boomWORKINNAME;
        public string WORKINNAME
        {
            get { return boomWORKINNAME; }
            set { boomWORKINNAME = value; }
        }
        string boomWORKINMATRIX;
        public string WORKINMATRIX
        {
            get { return boomWORKINMATRIX; }
            set { boomWORKINMATRIX = value; }
        }
        string boomWORKINTARGET;
        public string WORKINTARGET
        {
            get { return boomWORKINTARGET; }
            set { boomWORKINTARGET = value; }
        }
        string boomWORKINEXPIRES;
        public string WORKINEXPIRES
        {
            get { return boomWORKINEXPIRES; }
            set { boomWORKINEXPIRES = value; }
        }
        /// <summary>
        /// WORKINQTY and WORKINQUANTITY_REQUIRED are kept apart; neither is derived from the other,
        /// so a caller must set both.
        /// </summary>
        string boomWORKINQTY;
        public string WORKINQTY
        {
            get { return boomWORKINQTY; }
            set { boomWORKINQTY = value; }
        }
        string boomWORKINSIZE;
        public string WORKINSIZE
        {
            get { return boomWORKINSIZE; }
            set { boomWORKINSIZE = value; }
        }
        /// <summary>
        /// This field is distinct from CON_TYPE above; setting one leaves the other unchanged.
        /// </summary>
        string boomWORKINCON_TYPE;
        public string WORKINCON_TYPE
        {
            get { return boomWORKINCON_TYPE; }
            set { boomWORKINCON_TYPE = value; }
        }
        string boomWORKINCOMMENTS;
        public string WORKINCOMMENTS
        {
            get { return boomWORKINCOMMENTS; }
            set { boomWORKINCOMMENTS = value; }
        }
        string boomWORKININITIALS;
        public string WORKININITIALS
        {
            get { return boomWORKININITIALS; }
            set { boomWORKININITIALS = value; }
        }
        string boomWORKINCODE;
        public string WORKINCODE
        {
            get { return boomWORKINCODE; }
            set { boomWORKINCODE = value; }
        }
        string boomWORKINASSIGNED;
        public string WORKINASSIGNED
        {
            get { return boomWORKINASSIGNED; }
            set { boomWORKINASSIGNED = value; }
        }
        string boomWORKINORDERED_BY;
        public string WORKINORDERED_BY
        {
            get { return boomWORKINORDERED_BY; }
            set { boomWORKINORDERED_BY = value; }
        }
        string boomWORKINQUANTITY_REQUIRED;
        public string WORKINQUANTITY_REQUIRED
        {
            get { return boomWORKINQUANTITY_REQUIRED; }
            set { boomWORKINQUANTITY_REQUIRED = value; }
        }
        /// <summary>
        /// As with the other dates here, the shipping date is plain text, so ordering or range
        /// checks need it parsed first.
        /// </summary>
        string boomWORKINSHIPPING_DATE;
        public string WORKINSHIPPING_DATE
        {
            get { return boomWORKINSHIPPING_DATE; }
            set { boomWORKINSHIPPING_DATE = value; }
        }

        /// <summary>
        /// Like every string field here, WORKINRAWMAT reads null until a caller assigns it.
        /// </summary>
        string boomWORKINRAWMAT;
        public string WORKINRAWMAT
        {
            get { return boomWORKINRAWMAT; }
            set { boomWORKINRAWMAT = value; }
        }
    }
}
