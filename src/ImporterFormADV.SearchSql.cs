/*
 * Builds the SQL text for the importer form's advanced search from whatever the form's controls
 * hold at the time of the call. It starts from every CDBASIC row whose IMP is '1', then optionally
 * adds an HS code prefix filter from a dropdown. After that, five keyword slots each add at most
 * one clause. In each slot a field dropdown picks the column or linked table to test, and a
 * condition dropdown picks contains, starts with, equals or not-contains. Every typed keyword is
 * trimmed and passed through EscapeSqlLiteral before it is spliced into a quoted literal. All
 * clauses are joined with AND, so a row must satisfy every active filter, and the method only
 * returns the string without running it.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;


namespace TalraVik
{
    public partial class ImporterFormADV : Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between the single quotes of a SQL
        /// string literal without ending it early. For example, it's becomes it''s, which the
        /// database reads back as it's. A null input gives an empty string, so the caller's
        /// concatenation never meets null. Percent and underscore are left as typed, so inside a
        /// LIKE pattern they still act as wildcards: a keyword of 10% becomes the pattern '%10%%'.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Replace treats each quote on its own, so text that was already escaped doubles again
            // (a''b becomes a''''b). Each keyword must therefore pass through here exactly once,
            // right before it is spliced in.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the HS code dropdown first, then keyword slots 1 to 5 in that order, and each step
        /// appends at most one parenthesised AND clause to the same string. Nothing is executed
        /// here; the result is only SQL text. If the HS code dropdown is empty or on its first
        /// entry and every slot is switched off, the result is just the base SELECT with its IMP
        /// test.
        /// </summary>
        private string GetSearchSQL(OleDbConnection conn)
        {
            // Every later fragment begins with AND, so this WHERE must stay in place or the
            // finished text would put AND straight after the table name. The trailing space here,
            // and the leading space of each fragment, keep tokens apart. The HS code filter that
            // follows runs only when its dropdown has items and an entry other than the first is
            // chosen. It keeps rows whose BAN appears in Import with a CCC starting with the
            // selected value, so 7208 gives CCC LIKE '7208%'. Convert.ToString turns a null
            // SelectedValue into an empty string, which makes the pattern '%'.
            string strSQL = "SELECT [CDBASIC].* FROM [CDBASIC] " +
                           "WHERE [CDBASIC].[IMP]='1' ";

            //HSCode
            if (ddlist_Hscode.Items.Count != 0 && ddlist_Hscode.SelectedIndex != 0) 
                strSQL += " AND (BAN IN (SELECT BAN FROM Import WHERE CCC LIKE '" + EscapeSqlLiteral(Convert.ToString(ddlist_Hscode.SelectedValue)) + "%' ) )";
            //Key1
            if (ddlist1.SelectedIndex != 0 && ddlistcondition1.SelectedIndex != 0 && txt_KeyWord1.Text.Trim() != "")
            {
                // Slot 1 runs only when its field and condition dropdowns are both past entry 0
                // and the trimmed keyword is not empty; entry 0 in either list switches the slot
                // off. The keyword is trimmed first and escaped second, so ' it's ' is spliced in
                // as it''s with no outer spaces.
                string keyWord1 = EscapeSqlLiteral(txt_KeyWord1.Text.Trim());
                // The field index picks which columns or linked tables the keyword is tested
                // against, numbered 1 to 12 as labelled on each branch. An index above 12 matches
                // no branch, so the slot adds nothing even though its guard passed.
                if (ddlist1.SelectedIndex == 1)  //commodity description
                {
                    // Every field branch reads the condition index the same way. Index 1 wraps the
                    // keyword in % on both sides (contains), 2 adds one trailing % (starts with),
                    // and 3 compares with = (exact). Any other index, which past the guard means 4
                    // or more, produces a negated contains.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // Commodity descriptions are not on CDBASIC, so this clause walks two
                        // levels. It finds HS codes whose Chinese or English description contains
                        // the keyword, then import records with one of those codes as CCC, then
                        // their BAN values. With the keyword bolt, a company is kept if any of its
                        // import records carries a code whose description includes bolt. Inside
                        // the subquery BAN is the IMPORT column; the outer BAN belongs to CDBASIC,
                        // the only table in the outer FROM.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord1 + "%' " +
                            "OR Desc_Eng  LIKE '%" + keyWord1 + "%' ))))";
                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Starts-with puts the % only at the end, so bolt matches a description
                        // beginning "bolts and nuts" but not one reading "hex bolt".
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + keyWord1 + "%' " +
                            "OR Desc_Eng LIKE '" + keyWord1 + "%' ))))";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // Exact match uses = with no wildcard, so the whole Chinese or English
                        // description must equal the keyword. A single extra word in the stored
                        // description leaves that code out.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + keyWord1 + "' " +
                            "OR Desc_Eng = '" + keyWord1 + "' ))))";
                    }
                    else
                    {
                        // The negation applies to the BAN, not to each description. NOT IN removes
                        // a company as soon as one of its import records has a code whose
                        // description contains the keyword, even if all its other imports do not.
                        strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
                            " LIKE '%" + keyWord1 + "%' OR Desc_Eng LIKE '%" + keyWord1 + "%' ))))";
                    }
                }
                else if (ddlist1.SelectedIndex == 2) //company
                {
                    // Company names are columns of CDBASIC itself, so these clauses test the
                    // Chinese and English name columns directly, with no subquery.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // The outer parentheses keep the OR local. Without them the text would
                        // read ... AND CHCOMPANY LIKE ... OR ENCOMPANY LIKE ..., and because AND
                        // binds tighter, a row matching only the English name would pass
                        // regardless of IMP and every earlier filter. A match in either name is
                        // enough, so tex keeps "textile co" found in the English column alone.
                        strSQL += " AND (" + "CHCOMPANY  LIKE '%" + keyWord1 + "%'" +
                        " OR ENCOMPANY  LIKE '%" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Prefix match on either name: gl keeps "global trading" but not "big
                        // global ltd".
                        strSQL += " AND (" + "CHCOMPANY  LIKE '" + keyWord1 + "%'" +
                        " OR ENCOMPANY  LIKE '" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // Exact match on either name column. Only the keyword is trimmed; the
                        // stored name is compared as it is stored, suffixes included.
                        strSQL += " AND (" + "CHCOMPANY  = '" + keyWord1 + "'" +
                        " OR ENCOMPANY  = '" + keyWord1 + "')";
                    }
                    else
                    {
                        // The negated form swaps OR for AND: a company is dropped if either name
                        // contains the keyword and kept only when neither does. Under SQL null
                        // rules NOT LIKE against a NULL column is not true, so a row with a NULL
                        // name in either column is dropped by this clause too.
                        strSQL += " AND (" + "CHCOMPANY  NOT LIKE '%" + keyWord1 + "%'" +
                        " AND ENCOMPANY  NOT LIKE '%" + keyWord1 + "%')";
                    }
                }
                else if (ddlist1.SelectedIndex == 3) //import value range
                {
                    // Tests the keyword against a range on import records. The keyword is quoted
                    // as a text literal and placed on the left of both comparisons. Conditions 1,
                    // 2 and 3 all produce the same range clause; only index 4 or above changes the
                    // result, by negating it.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // With the keyword 500 the clause reads '500' >= IMPVAL_START AND '500' <=
                        // IMPVAL_END. A company is kept when at least one of its import records
                        // has a start and end that enclose 500, counting both ends.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord1 + "' >= IMPVAL_START " +
                        "AND '" + keyWord1 + "' <= IMPVAL_END))";
                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Starts-with has no separate meaning for a range, so this choice produces
                        // the same clause as contains.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord1 + "' >= IMPVAL_START " +
                        "AND '" + keyWord1 + "' <= IMPVAL_END))";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // Exact also produces the same inclusive range test as contains.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord1 + "' >= IMPVAL_START " +
                        "AND '" + keyWord1 + "' <= IMPVAL_END))";
                    }
                    else { strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord1 + "' >= IMPVAL_START " +
                           "AND '" + keyWord1 + "' <= IMPVAL_END))"; }
                }
                else if (ddlist1.SelectedIndex == 4) //executive
                {
                    // Executive filters follow the company pattern on the CHEXEC and ENEXEC
                    // columns of CDBASIC, again without a subquery.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // The OR is parenthesised so that a match in either the Chinese or the
                        // English executive column satisfies this slot without escaping the
                        // earlier AND filters.
                        strSQL += " AND (" + "CHEXEC  LIKE '%" + keyWord1 + "%'" +
                        " OR ENEXEC  LIKE '%" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Prefix match on either executive column: di keeps "director" but not
                        // "managing director".
                        strSQL += " AND (" + "CHEXEC  LIKE '" + keyWord1 + "%'" +
                        " OR ENEXEC  LIKE '" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // Equality on either executive column; the trimmed keyword has to match
                        // the whole stored value.
                        strSQL += " AND (" + "CHEXEC  = '" + keyWord1 + "'" +
                        " OR ENEXEC  = '" + keyWord1 + "')";
                    }
                    else
                    {
                        // Both NOT LIKE tests must hold, so a company survives only when neither
                        // executive column contains the keyword.
                        strSQL += " AND (" + "CHEXEC NOT LIKE " + "'%" + keyWord1 + "%'" +
                        " AND ENEXEC NOT  LIKE " + "'%" + keyWord1 + "%')";
                    }
                }
                else if (ddlist1.SelectedIndex == 5) //address
                {
                    // Address filters copy the company pattern on CHADD and ENADD, with a Chinese
                    // or English match for the positive cases and both columns required for the
                    // negative case.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // Contains on either address column: road keeps any address with road
                        // anywhere in either column.
                        strSQL += " AND (" + "CHADD  LIKE '%" + keyWord1 + "%'" +
                        " OR ENADD  LIKE '%" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Prefix on either address column, so the keyword must match from the very
                        // first stored character.
                        strSQL += " AND (" + "CHADD  LIKE '" + keyWord1 + "%'" +
                        " OR ENADD  LIKE '" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // Whole-address equality; a keyword that is only part of an address
                        // matches nothing here.
                        strSQL += " AND (" + "CHADD  = '" + keyWord1 + "'" +
                        " OR ENADD  = '" + keyWord1 + "')";
                    }
                    else
                    {
                        // Excludes a company when the keyword appears in either address column;
                        // both columns must be free of it.
                        strSQL += " AND (" + "CHADD NOT LIKE " + "'%" + keyWord1 + "%'" +
                        " AND ENADD NOT LIKE " + "'%" + keyWord1 + "%')";
                    }
                }
                else if (ddlist1.SelectedIndex == 6) //zip
                {
                    // The postal code, phone, fax, email, website and BAN branches each test a
                    // single CDBASIC column, so they need no OR. Their parentheses only keep the
                    // same shape as the other clauses.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // Contains on the stored text: 100 keeps both 10012 and 21003.
                        strSQL += " AND ( ZIPCODE  LIKE '%" + keyWord1 + "%')";

                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Prefix: 100 keeps 10012 but not 21003.
                        strSQL += " AND ( ZIPCODE LIKE '" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // The postal code must equal the keyword exactly.
                        strSQL += " AND (ZIPCODE  = '" + keyWord1 + "')";
                    }
                    else
                    {
                        // Drops rows whose postal code contains the keyword anywhere.
                        strSQL += " AND ( ZIPCODE NOT LIKE '%" + keyWord1 + "%')";
                    }
                }
                else if (ddlist1.SelectedIndex == 7) //Tel1
                {
                    // Tests the TEL1 column alone, using the same four condition choices.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // Matching is on the stored characters, so separators count: a number
                        // stored as 2345-6789 does not contain 23456789.
                        strSQL += " AND (TEL1  LIKE '%" + keyWord1 + "%')";

                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Prefix, handy for a leading area code: 02 keeps every TEL1 stored as 02
                        // followed by anything.
                        strSQL += " AND (TEL1  LIKE '" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // The whole stored number, separators included, must equal the keyword.
                        strSQL += " AND (TEL1  = '" + keyWord1 + "')";
                    }
                    else
                    {
                        // Drops rows whose TEL1 contains the keyword.
                        strSQL += " AND (TEL1  NOT LIKE '%" + keyWord1 + "%')";
                    }
                }
                else if (ddlist1.SelectedIndex == 8) //FAX1
                {
                    // Tests the FAX1 column alone, in the same four forms as TEL1.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // Contains within the stored fax text; separators count here just as they
                        // do for TEL1.
                        strSQL += " AND (FAX1  LIKE '%" + keyWord1 + "%')";

                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // The stored fax text must begin with the keyword.
                        strSQL += " AND (FAX1  LIKE '" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // The stored fax text must equal the keyword.
                        strSQL += " AND (FAX1  = '" + keyWord1 + "')";
                    }
                    else
                    {
                        // Drops rows whose FAX1 contains the keyword.
                        strSQL += " AND (FAX1  NOT LIKE '%" + keyWord1 + "%')";
                    }
                }
                else if (ddlist1.SelectedIndex == 9) //email
                {
                    // Tests the EMAIL1 column alone.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // Contains: sales keeps sales and presales mailboxes alike, whatever comes
                        // after the @.
                        strSQL += " AND (EMAIL1  LIKE '%" + keyWord1 + "%')";

                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Prefix, so the keyword must match from the first character of the
                        // mailbox name.
                        strSQL += " AND (EMAIL1  LIKE '" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // The whole stored address must equal the keyword.
                        strSQL += " AND (EMAIL1  = '" + keyWord1 + "')";
                    }
                    else
                    {
                        // Drops rows whose EMAIL1 contains the keyword.
                        strSQL += " AND (EMAIL1 NOT  LIKE '%" + keyWord1 + "%')";
                    }
                }
                else if (ddlist1.SelectedIndex == 10) //website
                {
                    // Tests the WEBSITE column alone.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // Contains, so a host name matches whether or not anything such as a
                        // scheme is stored in front of it.
                        strSQL += " AND (WEBSITE  LIKE '%" + keyWord1 + "%')";

                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Prefix depends on how the site is stored: if the stored text starts with
                        // a scheme, a bare host name will not match here.
                        strSQL += " AND (WEBSITE  LIKE '" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // The whole stored value must equal the keyword.
                        strSQL += " AND (WEBSITE  = '" + keyWord1 + "')";
                    }
                    else
                    {
                        // Drops rows whose WEBSITE contains the keyword.
                        strSQL += " AND (WEBSITE NOT  LIKE '%" + keyWord1 + "%')";
                    }
                }
                else if (ddlist1.SelectedIndex == 11) //hscode                    
                {
                    // These clauses go through CDHSCODE rather than testing IMPORT.CCC directly.
                    // An import whose CCC has no row in CDHSCODE therefore cannot match here,
                    // unlike the HS code dropdown filter at the top, which tests CCC on Import
                    // itself.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // Contains: 0810 keeps a company with any import whose listed code has
                        // 0810 at any position.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE " +
                            "'%" + keyWord1 + "%' ))))";
                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Prefix, which selects a whole chapter or heading: 72 keeps every code
                        // starting with 72.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE " +
                            "'" + keyWord1 + "%' ))))";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // A single exact code; a shorter heading such as 7208 does not match
                        // longer codes under it.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = " +
                            "'" + keyWord1 + "' ))))";
                    }
                    else
                    {
                        // Drops a company if any of its import records has a listed code
                        // containing the keyword, the same per-company negation used for
                        // descriptions.
                        strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID " +
                            " LIKE '%" + keyWord1 + "%' ))))";
                    }
                }
                else if (ddlist1.SelectedIndex == 12) //BAN
                {
                    // Compares the BAN column of CDBASIC directly as text, with no subquery.
                    if (ddlistcondition1.SelectedIndex == 1)
                    {
                        // Contains: 123 keeps any BAN with 123 anywhere in it.
                        strSQL += " AND (BAN  LIKE '%" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 2)
                    {
                        // Prefix: 123 keeps BAN values that begin with 123.
                        strSQL += " AND (BAN  LIKE '" + keyWord1 + "%')";
                    }
                    else if (ddlistcondition1.SelectedIndex == 3)
                    {
                        // Keeps only the rows whose BAN equals the keyword.
                        strSQL += " AND (BAN  = '" + keyWord1 + "')";
                    }
                    else
                    {
                        // Drops rows whose BAN contains the keyword.
                        strSQL += " AND (BAN  NOT LIKE '%" + keyWord1 + "%')";
                    }
                }
            }
            //Key2
            if (ddlist2.SelectedIndex != 0 && ddlistcondition2.SelectedIndex != 0 && txt_KeyWord2.Text.Trim() != "")
            {
                // Slot 2 repeats slot 1 using ddlist2, ddlistcondition2 and txt_KeyWord2. Its
                // clause is appended after slot 1's, so both must hold. For example, slot 1
                // company contains abc plus slot 2 postal code starts with 100 yields ... AND
                // (CHCOMPANY LIKE '%abc%' OR ENCOMPANY LIKE '%abc%') AND ( ZIPCODE LIKE '100%').
                string keyWord2 = EscapeSqlLiteral(txt_KeyWord2.Text.Trim());
                // The field indexes are the same twelve as in slot 1. Any change to one slot's
                // mapping has to be copied into the other four, or the slots will disagree about
                // what an index means.
                if (ddlist2.SelectedIndex == 1)  //commodity description
                {
                    // The condition index keeps the slot 1 meaning: 1 contains, 2 starts with, 3
                    // exact, anything else negated contains.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord2 + "%' " +
                            "OR Desc_Eng  LIKE '%" + keyWord2 + "%' ))))";
                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + keyWord2 + "%' " +
                            "OR Desc_Eng LIKE '" + keyWord2 + "%' ))))";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + keyWord2 + "' " +
                            "OR Desc_Eng = '" + keyWord2 + "' ))))";
                    }
                    else
                    {
                        // Per-company negation again: one matching import record is enough to drop
                        // the company.
                        strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
                            " LIKE '%" + keyWord2 + "%' OR Desc_Eng LIKE '%" + keyWord2 + "%' ))))";
                    }
                }
                else if (ddlist2.SelectedIndex == 2) //company
                {
                    // Company branch for slot 2, testing the name columns on CDBASIC directly.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHCOMPANY  LIKE '%" + keyWord2 + "%'" +
                        " OR ENCOMPANY  LIKE '%" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHCOMPANY  LIKE '" + keyWord2 + "%'" +
                        " OR ENCOMPANY  LIKE '" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHCOMPANY  = '" + keyWord2 + "'" +
                        " OR ENCOMPANY  = '" + keyWord2 + "')";
                    }
                    else
                    {
                        // Neither name may contain the keyword, and a NULL name column also fails
                        // this test.
                        strSQL += " AND (" + "CHCOMPANY  NOT LIKE '%" + keyWord2 + "%'" +
                        " AND ENCOMPANY  NOT LIKE '%" + keyWord2 + "%')";
                    }
                }
                else if (ddlist2.SelectedIndex == 3) //import value range
                {
                    // Range branch for slot 2. Conditions 1 to 3 share one clause and the rest
                    // negate it.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        // With 1000 in slot 2, the company needs an import record whose
                        // IMPVAL_START and IMPVAL_END enclose '1000', in addition to whatever slot
                        // 1 required.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord2 + "' >= IMPVAL_START " +
                        "AND '" + keyWord2 + "' <= IMPVAL_END))";
                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord2 + "' >= IMPVAL_START " +
                        "AND '" + keyWord2 + "' <= IMPVAL_END))";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord2 + "' >= IMPVAL_START " +
                        "AND '" + keyWord2 + "' <= IMPVAL_END))";
                    }
                    else { strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord2 + "' >= IMPVAL_START " +
                           "AND '" + keyWord2 + "' <= IMPVAL_END))"; }
                }
                else if (ddlist2.SelectedIndex == 4) //executive
                {
                    // Executive branch for slot 2, on CHEXEC and ENEXEC.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHEXEC  LIKE '%" + keyWord2 + "%'" +
                        " OR ENEXEC  LIKE '%" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHEXEC  LIKE '" + keyWord2 + "%'" +
                        " OR ENEXEC  LIKE '" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHEXEC  = '" + keyWord2 + "'" +
                        " OR ENEXEC  = '" + keyWord2 + "')";
                    }
                    else
                    {
                        // Kept only when neither executive column contains the keyword.
                        strSQL += " AND (" + "CHEXEC NOT LIKE " + "'%" + keyWord2 + "%'" +
                        " AND ENEXEC NOT  LIKE " + "'%" + keyWord2 + "%')";
                    }
                }
                else if (ddlist2.SelectedIndex == 5) //address
                {
                    // Address branch for slot 2, on CHADD and ENADD.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHADD  LIKE '%" + keyWord2 + "%'" +
                        " OR ENADD  LIKE '%" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHADD  LIKE '" + keyWord2 + "%'" +
                        " OR ENADD  LIKE '" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHADD  = '" + keyWord2 + "'" +
                        " OR ENADD  = '" + keyWord2 + "')";
                    }
                    else
                    {
                        // Both address columns must be free of the keyword.
                        strSQL += " AND (" + "CHADD NOT LIKE " + "'%" + keyWord2 + "%'" +
                        " AND ENADD NOT LIKE " + "'%" + keyWord2 + "%')";
                    }
                }
                else if (ddlist2.SelectedIndex == 6) //zip
                {
                    // Postal code branch for slot 2; one column, so no OR.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND ( ZIPCODE  LIKE '%" + keyWord2 + "%')";

                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND ( ZIPCODE LIKE '" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND (ZIPCODE  = '" + keyWord2 + "')";
                    }
                    else
                    {
                        // Drops rows whose postal code contains the slot 2 keyword.
                        strSQL += " AND ( ZIPCODE NOT LIKE '%" + keyWord2 + "%')";
                    }
                }
                else if (ddlist2.SelectedIndex == 7) //Tel1
                {
                    // TEL1 branch for slot 2. Stored separators still count when matching.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND (TEL1  LIKE '%" + keyWord2 + "%')";

                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND (TEL1  LIKE '" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND (TEL1  = '" + keyWord2 + "')";
                    }
                    else
                    {
                        // Drops rows whose TEL1 contains the keyword.
                        strSQL += " AND (TEL1  NOT LIKE '%" + keyWord2 + "%')";
                    }
                }
                else if (ddlist2.SelectedIndex == 8) //FAX1
                {
                    // FAX1 branch for slot 2.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND (FAX1  LIKE '%" + keyWord2 + "%')";

                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND (FAX1  LIKE '" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND (FAX1  = '" + keyWord2 + "')";
                    }
                    else
                    {
                        strSQL += " AND (FAX1  NOT LIKE '%" + keyWord2 + "%')";
                    }
                }
                else if (ddlist2.SelectedIndex == 9) //email
                {
                    // EMAIL1 branch for slot 2.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND (EMAIL1  LIKE '%" + keyWord2 + "%')";

                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND (EMAIL1  LIKE '" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND (EMAIL1  = '" + keyWord2 + "')";
                    }
                    else
                    {
                        strSQL += " AND (EMAIL1 NOT  LIKE '%" + keyWord2 + "%')";
                    }
                }
                else if (ddlist2.SelectedIndex == 10) //website
                {
                    // WEBSITE branch for slot 2.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND (WEBSITE  LIKE '%" + keyWord2 + "%')";

                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND (WEBSITE  LIKE '" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND (WEBSITE  = '" + keyWord2 + "')";
                    }
                    else
                    {
                        strSQL += " AND (WEBSITE NOT  LIKE '%" + keyWord2 + "%')";
                    }
                }
                else if (ddlist2.SelectedIndex == 11) //hscode                    
                {
                    // HS code branch for slot 2. It goes through CDHSCODE, so codes missing there
                    // never match.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE " +
                            "'%" + keyWord2 + "%' ))))";
                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE " +
                            "'" + keyWord2 + "%' ))))";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = " +
                            "'" + keyWord2 + "' ))))";
                    }
                    else
                    {
                        // Drops the company if any of its listed import codes contains the
                        // keyword.
                        strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID " +
                            " LIKE '%" + keyWord2 + "%' ))))";
                    }

                }
                else if (ddlist2.SelectedIndex == 12) //BAN
                {
                    // BAN branch for slot 2, tested directly on CDBASIC.
                    if (ddlistcondition2.SelectedIndex == 1)
                    {
                        strSQL += " AND (BAN  LIKE '%" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 2)
                    {
                        strSQL += " AND (BAN  LIKE '" + keyWord2 + "%')";
                    }
                    else if (ddlistcondition2.SelectedIndex == 3)
                    {
                        strSQL += " AND (BAN  = '" + keyWord2 + "')";
                    }
                    else
                    {
                        // Drops rows whose BAN contains the slot 2 keyword.
                        strSQL += " AND (BAN  NOT LIKE '%" + keyWord2 + "%')";
                    }
                }
            }
            //Key3
            if (ddlist3.SelectedIndex != 0 && ddlistcondition3.SelectedIndex != 0 && txt_KeyWord3.Text.Trim() != "")
            {
                // Slot 3, same rules as slots 1 and 2. Picking the same field in several slots
                // narrows rather than widens the result. With company contains abc in slot 1 and
                // company contains xyz here, each test must be met on its own, by either name
                // column.
                string keyWord3 = EscapeSqlLiteral(txt_KeyWord3.Text.Trim());
                // The field index mapping is identical to the other slots; an index above 12 adds
                // nothing.
                if (ddlist3.SelectedIndex == 1)  //commodity description
                {
                    // Condition 1 means contains: the keyword is wrapped in % on both sides.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord3 + "%' " +
                            "OR Desc_Eng  LIKE '%" + keyWord3 + "%' ))))";
                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + keyWord3 + "%' " +
                            "OR Desc_Eng LIKE '" + keyWord3 + "%' ))))";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + keyWord3 + "' " +
                            "OR Desc_Eng = '" + keyWord3 + "' ))))";
                    }
                    else
                    {
                        // Negated description search: one import whose listed code description
                        // contains the keyword removes the company.
                        strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
                            " LIKE '%" + keyWord3 + "%' OR Desc_Eng LIKE '%" + keyWord3 + "%' ))))";
                    }
                }
                else if (ddlist3.SelectedIndex == 2) //company
                {
                    // Company branch for slot 3.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHCOMPANY  LIKE '%" + keyWord3 + "%'" +
                        " OR ENCOMPANY  LIKE '%" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHCOMPANY  LIKE '" + keyWord3 + "%'" +
                        " OR ENCOMPANY  LIKE '" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHCOMPANY  = '" + keyWord3 + "'" +
                        " OR ENCOMPANY  = '" + keyWord3 + "')";
                    }
                    else
                    {
                        // Both name columns must be free of the keyword for the row to stay.
                        strSQL += " AND (" + "CHCOMPANY  NOT LIKE '%" + keyWord3 + "%'" +
                        " AND ENCOMPANY  NOT LIKE '%" + keyWord3 + "%')";
                    }
                }
                else if (ddlist3.SelectedIndex == 3) //import value range
                {
                    // Range branch for slot 3; only index 4 or above differs, by negating the
                    // range test.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        // The keyword goes in quoted and sits on the left of both comparisons,
                        // giving an inclusive start-to-end test on import records.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord3 + "' >= IMPVAL_START " +
                        "AND '" + keyWord3 + "' <= IMPVAL_END))";
                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord3 + "' >= IMPVAL_START " +
                        "AND '" + keyWord3 + "' <= IMPVAL_END))";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord3 + "' >= IMPVAL_START " +
                        "AND '" + keyWord3 + "' <= IMPVAL_END))";
                    }
                    else { strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord3 + "' >= IMPVAL_START " +
                           "AND '" + keyWord3 + "' <= IMPVAL_END))"; }
                }
                else if (ddlist3.SelectedIndex == 4) //executive
                {
                    // Executive branch for slot 3.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHEXEC  LIKE '%" + keyWord3 + "%'" +
                        " OR ENEXEC  LIKE '%" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHEXEC  LIKE '" + keyWord3 + "%'" +
                        " OR ENEXEC  LIKE '" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHEXEC  = '" + keyWord3 + "'" +
                        " OR ENEXEC  = '" + keyWord3 + "')";
                    }
                    else
                    {
                        strSQL += " AND (" + "CHEXEC NOT LIKE " + "'%" + keyWord3 + "%'" +
                        " AND ENEXEC NOT  LIKE " + "'%" + keyWord3 + "%')";
                    }
                }
                else if (ddlist3.SelectedIndex == 5) //address
                {
                    // Address branch for slot 3.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHADD  LIKE '%" + keyWord3 + "%'" +
                        " OR ENADD  LIKE '%" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHADD  LIKE '" + keyWord3 + "%'" +
                        " OR ENADD  LIKE '" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHADD  = '" + keyWord3 + "'" +
                        " OR ENADD  = '" + keyWord3 + "')";
                    }
                    else
                    {
                        strSQL += " AND (" + "CHADD NOT LIKE " + "'%" + keyWord3 + "%'" +
                        " AND ENADD NOT LIKE " + "'%" + keyWord3 + "%')";
                    }
                }
                else if (ddlist3.SelectedIndex == 6) //zip
                {
                    // Postal code branch for slot 3.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND ( ZIPCODE  LIKE '%" + keyWord3 + "%')";

                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND ( ZIPCODE LIKE '" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND (ZIPCODE  = '" + keyWord3 + "')";
                    }
                    else
                    {
                        strSQL += " AND ( ZIPCODE NOT LIKE '%" + keyWord3 + "%')";
                    }
                }
                else if (ddlist3.SelectedIndex == 7) //Tel1
                {
                    // TEL1 branch for slot 3.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND (TEL1  LIKE '%" + keyWord3 + "%')";

                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND (TEL1  LIKE '" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND (TEL1  = '" + keyWord3 + "')";
                    }
                    else
                    {
                        strSQL += " AND (TEL1  NOT LIKE '%" + keyWord3 + "%')";
                    }
                }
                else if (ddlist3.SelectedIndex == 8) //FAX1
                {
                    // FAX1 branch for slot 3.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND (FAX1  LIKE '%" + keyWord3 + "%')";

                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND (FAX1  LIKE '" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND (FAX1  = '" + keyWord3 + "')";
                    }
                    else
                    {
                        strSQL += " AND (FAX1  NOT LIKE '%" + keyWord3 + "%')";
                    }
                }
                else if (ddlist3.SelectedIndex == 9) //email
                {
                    // EMAIL1 branch for slot 3.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND (EMAIL1  LIKE '%" + keyWord3 + "%')";

                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND (EMAIL1  LIKE '" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND (EMAIL1  = '" + keyWord3 + "')";
                    }
                    else
                    {
                        strSQL += " AND (EMAIL1 NOT  LIKE '%" + keyWord3 + "%')";
                    }
                }
                else if (ddlist3.SelectedIndex == 10) //website
                {
                    // WEBSITE branch for slot 3.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND (WEBSITE  LIKE '%" + keyWord3 + "%')";

                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND (WEBSITE  LIKE '" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND (WEBSITE  = '" + keyWord3 + "')";
                    }
                    else
                    {
                        strSQL += " AND (WEBSITE NOT  LIKE '%" + keyWord3 + "%')";
                    }
                }
                else if (ddlist3.SelectedIndex == 11) //hscode                    
                {
                    // HS code branch for slot 3, going through CDHSCODE and IMPORT.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE " +
                            "'%" + keyWord3 + "%' ))))";
                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        // Prefix on the listed HS code: 84 keeps any company with an import coded
                        // 84 followed by anything.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE " +
                            "'" + keyWord3 + "%' ))))";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = " +
                            "'" + keyWord3 + "' ))))";
                    }
                    else
                    {
                        strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID " +
                            " LIKE '%" + keyWord3 + "%' ))))";
                    }

                }
                else if (ddlist3.SelectedIndex == 12) //BAN
                {
                    // BAN branch for slot 3.
                    if (ddlistcondition3.SelectedIndex == 1)
                    {
                        strSQL += " AND (BAN  LIKE '%" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 2)
                    {
                        strSQL += " AND (BAN  LIKE '" + keyWord3 + "%')";
                    }
                    else if (ddlistcondition3.SelectedIndex == 3)
                    {
                        strSQL += " AND (BAN  = '" + keyWord3 + "')";
                    }
                    else
                    {
                        strSQL += " AND (BAN  NOT LIKE '%" + keyWord3 + "%')";
                    }
                }
            }
            //Key4
            if (ddlist4.SelectedIndex != 0 && ddlistcondition4.SelectedIndex != 0 && txt_KeyWord4.Text.Trim() != "")
            {
                // Slot 4. Because each slot is a separate AND, contains in one slot and
                // not-contains on the same field with the same keyword in another can never both
                // hold, so that pair returns no rows.
                string keyWord4 = EscapeSqlLiteral(txt_KeyWord4.Text.Trim());
                // Same twelve field indexes as the other slots.
                if (ddlist4.SelectedIndex == 1)  //commodity description
                {
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord4 + "%' " +
                            "OR Desc_Eng  LIKE '%" + keyWord4 + "%' ))))";
                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + keyWord4 + "%' " +
                            "OR Desc_Eng LIKE '" + keyWord4 + "%' ))))";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + keyWord4 + "' " +
                            "OR Desc_Eng = '" + keyWord4 + "' ))))";
                    }
                    else
                    {
                        // Per-company negation on descriptions, matching slot 1.
                        strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
                            " LIKE '%" + keyWord4 + "%' OR Desc_Eng LIKE '%" + keyWord4 + "%' ))))";
                    }
                }
                else if (ddlist4.SelectedIndex == 2) //company
                {
                    // Company branch for slot 4.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHCOMPANY  LIKE '%" + keyWord4 + "%'" +
                        " OR ENCOMPANY  LIKE '%" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHCOMPANY  LIKE '" + keyWord4 + "%'" +
                        " OR ENCOMPANY  LIKE '" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHCOMPANY  = '" + keyWord4 + "'" +
                        " OR ENCOMPANY  = '" + keyWord4 + "')";
                    }
                    else
                    {
                        strSQL += " AND (" + "CHCOMPANY  NOT LIKE '%" + keyWord4 + "%'" +
                        " AND ENCOMPANY  NOT LIKE '%" + keyWord4 + "%')";
                    }
                }
                else if (ddlist4.SelectedIndex == 3) //import value range
                {
                    // Range branch for slot 4; index 1, 2 or 3 produces the plain range test.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        // With 250 the clause keeps companies that have an import record whose
                        // range encloses '250' at either end or inside.
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord4 + "' >= IMPVAL_START " +
                        "AND '" + keyWord4 + "' <= IMPVAL_END))";
                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord4 + "' >= IMPVAL_START " +
                        "AND '" + keyWord4 + "' <= IMPVAL_END))";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord4 + "' >= IMPVAL_START " +
                        "AND '" + keyWord4 + "' <= IMPVAL_END))";
                    }
                    else { strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord4 + "' >= IMPVAL_START " +
                           "AND '" + keyWord4 + "' <= IMPVAL_END))"; }
                }
                else if (ddlist4.SelectedIndex == 4) //executive
                {
                    // Executive branch for slot 4.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHEXEC  LIKE '%" + keyWord4 + "%'" +
                        " OR ENEXEC  LIKE '%" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHEXEC  LIKE '" + keyWord4 + "%'" +
                        " OR ENEXEC  LIKE '" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHEXEC  = '" + keyWord4 + "'" +
                        " OR ENEXEC  = '" + keyWord4 + "')";
                    }
                    else
                    {
                        strSQL += " AND (" + "CHEXEC NOT LIKE " + "'%" + keyWord4 + "%'" +
                        " AND ENEXEC NOT  LIKE " + "'%" + keyWord4 + "%')";
                    }
                }
                else if (ddlist4.SelectedIndex == 5) //address
                {
                    // Address branch for slot 4.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHADD  LIKE '%" + keyWord4 + "%'" +
                        " OR ENADD  LIKE '%" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHADD  LIKE '" + keyWord4 + "%'" +
                        " OR ENADD  LIKE '" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHADD  = '" + keyWord4 + "'" +
                        " OR ENADD  = '" + keyWord4 + "')";
                    }
                    else
                    {
                        strSQL += " AND (" + "CHADD NOT LIKE " + "'%" + keyWord4 + "%'" +
                        " AND ENADD NOT LIKE " + "'%" + keyWord4 + "%')";
                    }
                }
                else if (ddlist4.SelectedIndex == 6) //zip
                {
                    // Postal code branch for slot 4.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND ( ZIPCODE  LIKE '%" + keyWord4 + "%')";

                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND ( ZIPCODE LIKE '" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND (ZIPCODE  = '" + keyWord4 + "')";
                    }
                    else
                    {
                        strSQL += " AND ( ZIPCODE NOT LIKE '%" + keyWord4 + "%')";
                    }
                }
                else if (ddlist4.SelectedIndex == 7) //Tel1
                {
                    // TEL1 branch for slot 4.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND (TEL1  LIKE '%" + keyWord4 + "%')";

                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND (TEL1  LIKE '" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND (TEL1  = '" + keyWord4 + "')";
                    }
                    else
                    {
                        strSQL += " AND (TEL1  NOT LIKE '%" + keyWord4 + "%')";
                    }
                }
                else if (ddlist4.SelectedIndex == 8) //FAX1
                {
                    // FAX1 branch for slot 4.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND (FAX1  LIKE '%" + keyWord4 + "%')";

                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND (FAX1  LIKE '" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND (FAX1  = '" + keyWord4 + "')";
                    }
                    else
                    {
                        strSQL += " AND (FAX1  NOT LIKE '%" + keyWord4 + "%')";
                    }
                }
                else if (ddlist4.SelectedIndex == 9) //email
                {
                    // EMAIL1 branch for slot 4.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND (EMAIL1  LIKE '%" + keyWord4 + "%')";

                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND (EMAIL1  LIKE '" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND (EMAIL1  = '" + keyWord4 + "')";
                    }
                    else
                    {
                        strSQL += " AND (EMAIL1 NOT  LIKE '%" + keyWord4 + "%')";
                    }
                }
                else if (ddlist4.SelectedIndex == 10) //website
                {
                    // WEBSITE branch for slot 4.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND (WEBSITE  LIKE '%" + keyWord4 + "%')";

                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND (WEBSITE  LIKE '" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND (WEBSITE  = '" + keyWord4 + "')";
                    }
                    else
                    {
                        strSQL += " AND (WEBSITE NOT  LIKE '%" + keyWord4 + "%')";
                    }
                }
                else if (ddlist4.SelectedIndex == 11) //hscode                    
                {
                    // HS code branch for slot 4.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE " +
                            "'%" + keyWord4 + "%' ))))";
                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE " +
                            "'" + keyWord4 + "%' ))))";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = " +
                            "'" + keyWord4 + "' ))))";
                    }
                    else
                    {
                        strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID " +
                            " LIKE '%" + keyWord4 + "%' ))))";
                    }

                }
                else if (ddlist4.SelectedIndex == 12) //BAN
                {
                    // BAN branch for slot 4.
                    if (ddlistcondition4.SelectedIndex == 1)
                    {
                        strSQL += " AND (BAN  LIKE '%" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 2)
                    {
                        strSQL += " AND (BAN  LIKE '" + keyWord4 + "%')";
                    }
                    else if (ddlistcondition4.SelectedIndex == 3)
                    {
                        strSQL += " AND (BAN  = '" + keyWord4 + "')";
                    }
                    else
                    {
                        strSQL += " AND (BAN  NOT LIKE '%" + keyWord4 + "%')";
                    }
                }
            }
            //Key5
            if (ddlist5.SelectedIndex != 0 && ddlistcondition5.SelectedIndex != 0 && txt_KeyWord5.Text.Trim() != "")
            {
                // Slot 5 is the last slot. Once it has run, the string is complete, and every
                // active slot from 1 to 5 has contributed exactly one AND clause.
                string keyWord5 = EscapeSqlLiteral(txt_KeyWord5.Text.Trim());
                // Field index dispatch, identical to slots 1 to 4.
                if (ddlist5.SelectedIndex == 1)  //commodity description
                {
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord5 + "%' " +
                            "OR Desc_Eng  LIKE '%" + keyWord5 + "%' ))))";
                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + keyWord5 + "%' " +
                            "OR Desc_Eng LIKE '" + keyWord5 + "%' ))))";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + keyWord5 + "' " +
                            "OR Desc_Eng = '" + keyWord5 + "' ))))";
                    }
                    else
                    {
                        // Negated description search for slot 5, removing a company on any single
                        // matching import.
                        strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
                            " LIKE '%" + keyWord5 + "%' OR Desc_Eng LIKE '%" + keyWord5 + "%' ))))";
                    }
                }
                else if (ddlist5.SelectedIndex == 2) //company
                {
                    // Company branch for slot 5.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHCOMPANY  LIKE '%" + keyWord5 + "%'" +
                        " OR ENCOMPANY  LIKE '%" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHCOMPANY  LIKE '" + keyWord5 + "%'" +
                        " OR ENCOMPANY  LIKE '" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHCOMPANY  = '" + keyWord5 + "'" +
                        " OR ENCOMPANY  = '" + keyWord5 + "')";
                    }
                    else
                    {
                        strSQL += " AND (" + "CHCOMPANY  NOT LIKE '%" + keyWord5 + "%'" +
                        " AND ENCOMPANY  NOT LIKE '%" + keyWord5 + "%')";
                    }
                }
                else if (ddlist5.SelectedIndex == 3) //import value range
                {
                    // Range branch for slot 5; conditions 1 to 3 coincide.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord5 + "' >= IMPVAL_START " +
                        "AND '" + keyWord5 + "' <= IMPVAL_END))";
                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord5 + "' >= IMPVAL_START " +
                        "AND '" + keyWord5 + "' <= IMPVAL_END))";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord5 + "' >= IMPVAL_START " +
                        "AND '" + keyWord5 + "' <= IMPVAL_END))";
                    }
                    else { strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT WHERE '" + keyWord5 + "' >= IMPVAL_START " +
                           "AND '" + keyWord5 + "' <= IMPVAL_END))"; }
                }
                else if (ddlist5.SelectedIndex == 4) //executive
                {
                    // Executive branch for slot 5.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHEXEC  LIKE '%" + keyWord5 + "%'" +
                        " OR ENEXEC  LIKE '%" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHEXEC  LIKE '" + keyWord5 + "%'" +
                        " OR ENEXEC  LIKE '" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHEXEC  = '" + keyWord5 + "'" +
                        " OR ENEXEC  = '" + keyWord5 + "')";
                    }
                    else
                    {
                        strSQL += " AND (" + "CHEXEC NOT LIKE " + "'%" + keyWord5 + "%'" +
                        " AND ENEXEC NOT  LIKE " + "'%" + keyWord5 + "%')";
                    }
                }
                else if (ddlist5.SelectedIndex == 5) //address
                {
                    // Address branch for slot 5.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND (" + "CHADD  LIKE '%" + keyWord5 + "%'" +
                        " OR ENADD  LIKE '%" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND (" + "CHADD  LIKE '" + keyWord5 + "%'" +
                        " OR ENADD  LIKE '" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND (" + "CHADD  = '" + keyWord5 + "'" +
                        " OR ENADD  = '" + keyWord5 + "')";
                    }
                    else
                    {
                        strSQL += " AND (" + "CHADD NOT LIKE " + "'%" + keyWord5 + "%'" +
                        " AND ENADD NOT LIKE " + "'%" + keyWord5 + "%')";
                    }
                }
                else if (ddlist5.SelectedIndex == 6) //zip
                {
                    // Postal code branch for slot 5.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND ( ZIPCODE  LIKE '%" + keyWord5 + "%')";

                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND ( ZIPCODE LIKE '" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND (ZIPCODE  = '" + keyWord5 + "')";
                    }
                    else
                    {
                        strSQL += " AND ( ZIPCODE NOT LIKE '%" + keyWord5 + "%')";
                    }
                }
                else if (ddlist5.SelectedIndex == 7) //Tel1
                {
                    // TEL1 branch for slot 5.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND (TEL1  LIKE '%" + keyWord5 + "%')";

                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND (TEL1  LIKE '" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND (TEL1  = '" + keyWord5 + "')";
                    }
                    else
                    {
                        strSQL += " AND (TEL1  NOT LIKE '%" + keyWord5 + "%')";
                    }
                }
                else if (ddlist5.SelectedIndex == 8) //FAX1
                {
                    // FAX1 branch for slot 5.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND (FAX1  LIKE '%" + keyWord5 + "%')";

                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND (FAX1  LIKE '" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND (FAX1  = '" + keyWord5 + "')";
                    }
                    else
                    {
                        strSQL += " AND (FAX1  NOT LIKE '%" + keyWord5 + "%')";
                    }
                }
                else if (ddlist5.SelectedIndex == 9) //email
                {
                    // EMAIL1 branch for slot 5.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND (EMAIL1  LIKE '%" + keyWord5 + "%')";

                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND (EMAIL1  LIKE '" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND (EMAIL1  = '" + keyWord5 + "')";
                    }
                    else
                    {
                        strSQL += " AND (EMAIL1 NOT  LIKE '%" + keyWord5 + "%')";
                    }
                }
                else if (ddlist5.SelectedIndex == 10) //website
                {
                    // WEBSITE branch for slot 5.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND (WEBSITE  LIKE '%" + keyWord5 + "%')";

                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND (WEBSITE  LIKE '" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND (WEBSITE  = '" + keyWord5 + "')";
                    }
                    else
                    {
                        strSQL += " AND (WEBSITE NOT  LIKE '%" + keyWord5 + "%')";
                    }
                }
                else if (ddlist5.SelectedIndex == 11) //hscode                    
                {
                    // HS code branch for slot 5.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE " +
                            "'%" + keyWord5 + "%' ))))";
                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE " +
                            "'" + keyWord5 + "%' ))))";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND ( BAN IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = " +
                            "'" + keyWord5 + "' ))))";
                    }
                    else
                    {
                        strSQL += " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT " +
                            "WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID " +
                            " LIKE '%" + keyWord5 + "%' ))))";
                    }

                }
                else if (ddlist5.SelectedIndex == 12) //BAN
                {
                    // BAN branch for slot 5.
                    if (ddlistcondition5.SelectedIndex == 1)
                    {
                        strSQL += " AND (BAN  LIKE '%" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 2)
                    {
                        strSQL += " AND (BAN  LIKE '" + keyWord5 + "%')";
                    }
                    else if (ddlistcondition5.SelectedIndex == 3)
                    {
                        strSQL += " AND (BAN  = '" + keyWord5 + "')";
                    }
                    else
                    {
                        strSQL += " AND (BAN  NOT LIKE '%" + keyWord5 + "%')";
                    }
                }
            }
            // Returns the accumulated text, with clauses in the order HS code, slot 1, slot 2,
            // slot 3, slot 4, slot 5. With no active filter it ends in the base WHERE's trailing
            // space; otherwise it ends in the closing parenthesis of the last clause added.
            return strSQL;
        }
    }
}
