/*
 * Turns the advanced search form's inputs into one SQL SELECT over the CDBASIC table and returns
 * it as text without running it. GetSearchSQL reads five keyword boxes, passes each through
 * EscapeSql, and starts from a query limited to rows whose EXP column is '1'. It then adds an
 * optional HS code prefix filter from ddlist_Hscode. After that come up to five criteria rows,
 * each made of a field dropdown (ddlistN), a condition dropdown (ddlistconditionN) and a keyword
 * box. Each accepted row appends one parenthesised clause joined with AND, so a record must
 * satisfy all of them together. The two private enums give the meaning of each dropdown's
 * SelectedIndex, so the item order in those dropdowns must match the enum order.
 */
#pragma warning disable 1591

namespace TalraVik
{
    /// <summary>
    /// ExporterFormADV 的摘要描述。
    /// </summary>
	public partial class ExporterFormADV : System.Windows.Forms.Form
	{
		/// <summary>
		/// Maps the position of an item in the field dropdowns ddlist1 to ddlist5 to the column or
		/// lookup that a criteria row filters on. GetSearchSQL compares SelectedIndex against these
		/// values cast to int, so reordering the members or the dropdown items changes which column
		/// a row searches. An index above 12 matches no branch, so such a row adds nothing to the
		/// query.
		/// </summary>
		private enum SearchField
		{
			/// <summary>
			/// Position 0 in each field dropdown; a row whose field sits here is skipped entirely,
			/// whatever its condition and keyword.
			/// </summary>
			None = 0,
			/// <summary>
			/// Matches the keyword against the Chinese and English HS code descriptions in
			/// CDHSCODE, then keeps basic records that have an EXPORT row whose CCC is one of the
			/// matching HscodeID values.
			/// </summary>
			ExportHscode = 1,
			CompanyName = 2,
			/// <summary>
			/// Tested as a range: the keyword must lie between EXPVAL_START and EXPVAL_END of some
			/// EXPORT row with the same BAN.
			/// </summary>
			ExportValue = 3,
			CeoName = 4,
			Address = 5,
			Zip = 6,
			Tel = 7,
			Fax = 8,
			Email = 9,
			Website = 10,
			/// <summary>
			/// Unlike ExportHscode, this matches the keyword against HscodeID itself rather than
			/// against the description text.
			/// </summary>
			Hscode = 11,
			/// <summary>
			/// Filters on the BAN column of CDBASIC directly, with no subquery.
			/// </summary>
			BanNo = 12
		}

		/// <summary>
		/// Maps the position of an item in ddlistcondition1 to ddlistcondition5 to how the keyword
		/// is compared. Contain wraps it as '%kw%', StartsWith as 'kw%', and Equal uses =. Any
		/// index other than 0 to 3 falls through to the final else of each field branch, which
		/// builds the negated form: NOT LIKE '%kw%' for plain columns, or NOT IN for the fields
		/// that go through a subquery.
		/// </summary>
		private enum SearchCondition
		{
			/// <summary>
			/// Index 0 means no condition chosen; the row is then ignored even when a field and a
			/// keyword are set.
			/// </summary>
			None = 0,
			Contain = 1,
			StartsWith = 2,
			Equal = 3
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal: O'Hara
		/// becomes O''Hara, which SQL reads back as O'Hara. Null yields an empty string. Only
		/// quotes are changed, so % and _ typed by the user keep their LIKE wildcard meaning in the
		/// Contain and StartsWith clauses.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Builds the search text in a fixed order: base query, HS code dropdown filter, then rows
		/// 1 to 5. Each row appends at most one clause, because its field index can equal only one
		/// SearchField value. The order of clauses does not change the result, since they are all
		/// combined with AND. Rows with no field, no condition or a blank keyword add nothing, so
		/// with every row empty the result is the base query plus at most the dropdown filter.
		/// </summary>
		private string GetSearchSQL()
		{
			// Keywords are trimmed before escaping, so leading and trailing spaces never reach the
			// SQL. The emptiness checks further down trim the raw box text again instead of
			// reading these variables, which gives the same answer because escaping never turns a
			// non-empty string empty.
			string keyWord1 = EscapeSql(txt_KeyWord1.Text.Trim());
			string keyWord2 = EscapeSql(txt_KeyWord2.Text.Trim());
			string keyWord3 = EscapeSql(txt_KeyWord3.Text.Trim());
			string keyWord4 = EscapeSql(txt_KeyWord4.Text.Trim());
			string keyWord5 = EscapeSql(txt_KeyWord5.Text.Trim());
			// Every later clause is appended with a leading space and starts with AND, so this
			// base must already contain a WHERE. The EXP = '1' test is therefore present in every
			// query the method returns.
			string strSQL = "SELECT [CDBASIC].* FROM [CDBASIC] WHERE [CDBASIC].[EXP]='1' ";
			// The first entry of ddlist_Hscode is treated as no filter, and the Items.Count check
			// stops an empty list from adding a clause. Otherwise the selected value becomes a
			// prefix: a value of 8471 gives CCC LIKE '8471%', which keeps basic records that have
			// any Export row whose CCC starts with those digits.
			if (ddlist_Hscode.Items.Count > 0 && ddlist_Hscode.SelectedIndex != 0)
			{
				// Convert.ToString returns an empty string for a null SelectedValue; the pattern
				// would then be '%', which any non-null CCC satisfies.
				strSQL += " AND (BAN IN (SELECT BAN FROM Export WHERE CCC LIKE '" + EscapeSql(System.Convert.ToString(ddlist_Hscode.SelectedValue)) + "%' ) )";
			}
			// Row 1 contributes only when all three inputs are set: a field other than None, a
			// condition other than None, and a keyword that is not blank after trimming. The field
			// branches below are separate ifs rather than else-ifs, but at most one of them can
			// match the single index.
			if (ddlist1.SelectedIndex != (int)SearchField.None && ddlistcondition1.SelectedIndex != (int)SearchCondition.None && txt_KeyWord1.Text.Trim() != "")
			{
				// ExportHscode uses two nested subqueries: CDBASIC links to EXPORT by BAN, and
				// EXPORT links to CDHSCODE by CCC = HscodeID. A company qualifies when any one of
				// its export lines has a matching description.
				if (ddlist1.SelectedIndex == (int)SearchField.ExportHscode)
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						// Either description column may hold the keyword; for example, keyword
						// steel matches a Desc_Eng of Flat-rolled steel even when Desc_Chi does
						// not contain it.
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord1 + "%' OR Desc_Eng  LIKE '%" + keyWord1 + "%' ))))");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + keyWord1 + "%' OR Desc_Eng LIKE '" + keyWord1 + "%' ))))");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + keyWord1 + "' OR Desc_Eng = '" + keyWord1 + "' ))))");
					}
					else
					{
						// Negated form: drops every company that has at least one export line
						// whose description contains the keyword in either language. It does not
						// keep companies just because they also have some non-matching line.
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi  LIKE '%" + keyWord1 + "%' OR Desc_Eng LIKE '%" + keyWord1 + "%' ))))");
					}
					
				}
				// CompanyName tests both the CHCOMPANY and ENCOMPANY columns on CDBASIC itself;
				// the three positive conditions accept a match in either column.
				if(ddlist1.SelectedIndex == (int)SearchField.CompanyName) 
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHCOMPANY  LIKE '%" + keyWord1 + "%' OR ENCOMPANY  LIKE '%" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHCOMPANY  LIKE '" + keyWord1 + "%' OR ENCOMPANY  LIKE '" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHCOMPANY  = '" + keyWord1 + "' OR ENCOMPANY  = '" + keyWord1 + "')");
					}
					else
					{
						// The negated form needs both columns to lack the keyword (NOT LIKE joined
						// by AND), which is the exact opposite of the Contain clause that accepts
						// either column. For keyword Tech, a record with ENCOMPANY Tech Ltd is
						// excluded even if CHCOMPANY does not contain it.
						strSQL += (" AND (CHCOMPANY  NOT LIKE '%" + keyWord1 + "%' AND ENCOMPANY  NOT LIKE '%" + keyWord1 + "%')");
					}
					
				}
				// ExportValue does not tell the conditions apart. Contain, StartsWith and Equal
				// all append the same range test, and only the final else negates it.
				if(ddlist1.SelectedIndex == (int)SearchField.ExportValue) 
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						// The keyword is inserted as a quoted literal and compared with
						// EXPVAL_START and EXPVAL_END of each EXPORT row for the company, with
						// both ends inclusive.
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord1 + "' >= EXPVAL_START AND '" + keyWord1 + "' <= EXPVAL_END))");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord1 + "' >= EXPVAL_START AND '" + keyWord1 + "' <= EXPVAL_END))");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord1 + "' >= EXPVAL_START AND '" + keyWord1 + "' <= EXPVAL_END))");
					}
					else
					{
						// Excludes any company that has even one EXPORT row whose range covers the
						// keyword.
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord1 + "' >= EXPVAL_START AND '" + keyWord1 + "' <= EXPVAL_END))");
					}
					
				}
				// CeoName follows the same two-column pattern as CompanyName, using the CHEXEC and
				// ENEXEC columns.
				if(ddlist1.SelectedIndex == (int)SearchField.CeoName) 
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHEXEC  LIKE '%" + keyWord1 + "%' OR ENEXEC  LIKE '%" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHEXEC  LIKE '" + keyWord1 + "%' OR ENEXEC  LIKE '" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						// Equal compares the whole trimmed keyword with each column, so Chen does
						// not match a stored Chen Wei; Contain or StartsWith are needed for
						// partial names.
						strSQL += (" AND (CHEXEC  = '" + keyWord1 + "' OR ENEXEC  = '" + keyWord1 + "')");
					}
					else
					{
						strSQL += (" AND (CHEXEC NOT LIKE '%" + keyWord1 + "%' AND ENEXEC NOT  LIKE '%" + keyWord1 + "%')");
					}
					
				}
				// Address uses CHADD and ENADD with the same either-column rule for the positive
				// conditions and the both-columns rule for the negation.
				if(ddlist1.SelectedIndex == (int)SearchField.Address) 
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHADD  LIKE '%" + keyWord1 + "%' OR ENADD  LIKE '%" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHADD  LIKE '" + keyWord1 + "%' OR ENADD  LIKE '" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHADD  = '" + keyWord1 + "' OR ENADD  = '" + keyWord1 + "')");
					}
					else
					{
						strSQL += (" AND (CHADD NOT LIKE '%" + keyWord1 + "%' AND ENADD NOT LIKE '%" + keyWord1 + "%')");
					}
					
				}
				// From Zip through Website, each field maps to a single CDBASIC column. Each
				// clause therefore has one comparison, and the negated form is a plain NOT LIKE.
				if(ddlist1.SelectedIndex == (int)SearchField.Zip) 
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( ZIPCODE  LIKE '%" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						// StartsWith puts the wildcard only at the end: keyword 10 gives ZIPCODE
						// LIKE '10%', which matches 100 or 106 but not 210.
						strSQL += (" AND ( ZIPCODE LIKE '" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (ZIPCODE  = '" + keyWord1 + "')");
					}
					else
					{
						// Under standard SQL, a NULL ZIPCODE makes NOT LIKE unknown rather than
						// true, so such records are not returned by this clause.
						strSQL += (" AND ( ZIPCODE NOT LIKE '%" + keyWord1 + "%')");
					}
					
				}
				// Only the TEL1 column is compared for the telephone field.
				if(ddlist1.SelectedIndex == (int)SearchField.Tel)
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (TEL1  LIKE '%" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (TEL1  LIKE '" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (TEL1  = '" + keyWord1 + "')");
					}
					else
					{
						strSQL += (" AND (TEL1  NOT LIKE '%" + keyWord1 + "%')");
					}
					
				}
				// Fax filters on the FAX1 column alone, with the same four patterns as Tel.
				if(ddlist1.SelectedIndex == (int)SearchField.Fax)
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (FAX1  LIKE '%" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (FAX1  LIKE '" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (FAX1  = '" + keyWord1 + "')");
					}
					else
					{
						strSQL += (" AND (FAX1  NOT LIKE '%" + keyWord1 + "%')");
					}
					
				}
				// Email filters on EMAIL1 only; with Contain, a keyword that is part of a domain
				// matches anywhere in the stored address.
				if(ddlist1.SelectedIndex == (int)SearchField.Email)
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (EMAIL1  LIKE '%" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (EMAIL1  LIKE '" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (EMAIL1  = '" + keyWord1 + "')");
					}
					else
					{
						strSQL += (" AND (EMAIL1 NOT  LIKE '%" + keyWord1 + "%')");
					}
					
				}
				// Website compares the WEBSITE column using the same four patterns as the other
				// single-column fields.
				if(ddlist1.SelectedIndex == (int)SearchField.Website)
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (WEBSITE  LIKE '%" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (WEBSITE  LIKE '" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (WEBSITE  = '" + keyWord1 + "')");
					}
					else
					{
						strSQL += (" AND (WEBSITE NOT  LIKE '%" + keyWord1 + "%')");
					}
					
				}
				// Hscode uses the same EXPORT and CDHSCODE subquery chain as ExportHscode but
				// tests HscodeID. An export line whose CCC has no row in CDHSCODE can never
				// satisfy this branch, unlike the ddlist_Hscode filter, which tests Export.CCC
				// directly.
				if(ddlist1.SelectedIndex == (int)SearchField.Hscode)
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + keyWord1 + "%' ))))");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + keyWord1 + "%' ))))");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + keyWord1 + "' ))))");
					}
					else
					{
						// The negated form removes companies with any export line whose code
						// contains the keyword anywhere.
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID  LIKE '%" + keyWord1 + "%' ))))");
					}
					
				}
				// BanNo filters the BAN column of CDBASIC directly, so a company needs no EXPORT
				// row to match.
				if(ddlist1.SelectedIndex == (int)SearchField.BanNo)
				{
					if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (BAN  LIKE '%" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (BAN  LIKE '" + keyWord1 + "%')");
					}
					else if (ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (BAN  = '" + keyWord1 + "')");
					}
					else
					{
						// Because this is NOT LIKE '%kw%', keyword 123 removes every BAN that
						// contains 123 anywhere, not just one equal to it.
						strSQL += (" AND (BAN  NOT LIKE '%" + keyWord1 + "%')");
					}
					
				}
			}
			// Row 2 repeats row 1's branches using ddlist2, ddlistcondition2 and keyWord2. Its
			// clause is ANDed after row 1's, so the same CDBASIC record must satisfy both rows.
			if (ddlist2.SelectedIndex != (int)SearchField.None && ddlistcondition2.SelectedIndex != (int)SearchCondition.None && txt_KeyWord2.Text.Trim() != "")
			{
				if (ddlist2.SelectedIndex == (int)SearchField.ExportHscode)
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						// If rows 1 and 2 both pick ExportHscode, each gets its own IN subquery,
						// so different export lines of one company may satisfy the two rows.
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord2 + "%' OR Desc_Eng  LIKE '%" + keyWord2 + "%' ))))");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + keyWord2 + "%' OR Desc_Eng LIKE '" + keyWord2 + "%' ))))");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + keyWord2 + "' OR Desc_Eng = '" + keyWord2 + "' ))))");
					}
					else
					{
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi  LIKE '%" + keyWord2 + "%' OR Desc_Eng LIKE '%" + keyWord2 + "%' ))))");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.CompanyName) 
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						// The Contain pattern is built by surrounding the escaped keyword with %;
						// a keyword a'b becomes '%a''b%' in the text.
						strSQL += (" AND (CHCOMPANY  LIKE '%" + keyWord2 + "%' OR ENCOMPANY  LIKE '%" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHCOMPANY  LIKE '" + keyWord2 + "%' OR ENCOMPANY  LIKE '" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHCOMPANY  = '" + keyWord2 + "' OR ENCOMPANY  = '" + keyWord2 + "')");
					}
					else
					{
						strSQL += (" AND (CHCOMPANY  NOT LIKE '%" + keyWord2 + "%' AND ENCOMPANY  NOT LIKE '%" + keyWord2 + "%')");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.ExportValue) 
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						// As in row 1, the three positive conditions produce identical text for
						// the range test.
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord2 + "' >= EXPVAL_START AND '" + keyWord2 + "' <= EXPVAL_END))");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord2 + "' >= EXPVAL_START AND '" + keyWord2 + "' <= EXPVAL_END))");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord2 + "' >= EXPVAL_START AND '" + keyWord2 + "' <= EXPVAL_END))");
					}
					else
					{
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord2 + "' >= EXPVAL_START AND '" + keyWord2 + "' <= EXPVAL_END))");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.CeoName) 
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHEXEC  LIKE '%" + keyWord2 + "%' OR ENEXEC  LIKE '%" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHEXEC  LIKE '" + keyWord2 + "%' OR ENEXEC  LIKE '" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHEXEC  = '" + keyWord2 + "' OR ENEXEC  = '" + keyWord2 + "')");
					}
					else
					{
						// Negated executive search: a record is excluded when either CHEXEC or
						// ENEXEC contains the keyword.
						strSQL += (" AND (CHEXEC NOT LIKE '%" + keyWord2 + "%' AND ENEXEC NOT  LIKE '%" + keyWord2 + "%')");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.Address) 
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHADD  LIKE '%" + keyWord2 + "%' OR ENADD  LIKE '%" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHADD  LIKE '" + keyWord2 + "%' OR ENADD  LIKE '" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHADD  = '" + keyWord2 + "' OR ENADD  = '" + keyWord2 + "')");
					}
					else
					{
						strSQL += (" AND (CHADD NOT LIKE '%" + keyWord2 + "%' AND ENADD NOT LIKE '%" + keyWord2 + "%')");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.Zip) 
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						// When rows 1 and 2 both target Zip with different keywords, a record is
						// kept only if its single ZIPCODE satisfies both patterns.
						strSQL += (" AND ( ZIPCODE  LIKE '%" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( ZIPCODE LIKE '" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (ZIPCODE  = '" + keyWord2 + "')");
					}
					else
					{
						strSQL += (" AND ( ZIPCODE NOT LIKE '%" + keyWord2 + "%')");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.Tel)
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (TEL1  LIKE '%" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (TEL1  LIKE '" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						// Equal uses = with no wildcards, so TEL1 must match the trimmed keyword
						// exactly, subject to the database's collation rules.
						strSQL += (" AND (TEL1  = '" + keyWord2 + "')");
					}
					else
					{
						strSQL += (" AND (TEL1  NOT LIKE '%" + keyWord2 + "%')");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.Fax)
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (FAX1  LIKE '%" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (FAX1  LIKE '" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (FAX1  = '" + keyWord2 + "')");
					}
					else
					{
						strSQL += (" AND (FAX1  NOT LIKE '%" + keyWord2 + "%')");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.Email)
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (EMAIL1  LIKE '%" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (EMAIL1  LIKE '" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (EMAIL1  = '" + keyWord2 + "')");
					}
					else
					{
						strSQL += (" AND (EMAIL1 NOT  LIKE '%" + keyWord2 + "%')");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.Website)
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (WEBSITE  LIKE '%" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (WEBSITE  LIKE '" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (WEBSITE  = '" + keyWord2 + "')");
					}
					else
					{
						strSQL += (" AND (WEBSITE NOT  LIKE '%" + keyWord2 + "%')");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.Hscode)
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + keyWord2 + "%' ))))");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + keyWord2 + "%' ))))");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						// Equal needs an HscodeID identical to the keyword; a shorter code matches
						// nothing unless CDHSCODE holds that exact ID.
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + keyWord2 + "' ))))");
					}
					else
					{
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID  LIKE '%" + keyWord2 + "%' ))))");
					}
					
				}
				if(ddlist2.SelectedIndex == (int)SearchField.BanNo)
				{
					if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (BAN  LIKE '%" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (BAN  LIKE '" + keyWord2 + "%')");
					}
					else if (ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)
					{
						// With Equal, at most the records whose BAN is exactly keyWord2 remain,
						// and every other row can only narrow that set further.
						strSQL += (" AND (BAN  = '" + keyWord2 + "')");
					}
					else
					{
						strSQL += (" AND (BAN  NOT LIKE '%" + keyWord2 + "%')");
					}
					
				}
			}
			// Row 3 has the same structure with ddlist3, ddlistcondition3 and keyWord3. A blank
			// third keyword box makes the whole block a no-op even when both of its dropdowns are
			// set.
			if (ddlist3.SelectedIndex != (int)SearchField.None && ddlistcondition3.SelectedIndex != (int)SearchCondition.None && txt_KeyWord3.Text.Trim() != "")
			{
				if (ddlist3.SelectedIndex == (int)SearchField.ExportHscode)
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						// Contain on descriptions can bring many HS codes into the IN list at
						// once, since every CDHSCODE row whose Chinese or English text includes
						// the keyword is selected.
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord3 + "%' OR Desc_Eng  LIKE '%" + keyWord3 + "%' ))))");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + keyWord3 + "%' OR Desc_Eng LIKE '" + keyWord3 + "%' ))))");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + keyWord3 + "' OR Desc_Eng = '" + keyWord3 + "' ))))");
					}
					else
					{
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi  LIKE '%" + keyWord3 + "%' OR Desc_Eng LIKE '%" + keyWord3 + "%' ))))");
					}
					
				}
				if(ddlist3.SelectedIndex == (int)SearchField.CompanyName) 
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHCOMPANY  LIKE '%" + keyWord3 + "%' OR ENCOMPANY  LIKE '%" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHCOMPANY  LIKE '" + keyWord3 + "%' OR ENCOMPANY  LIKE '" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHCOMPANY  = '" + keyWord3 + "' OR ENCOMPANY  = '" + keyWord3 + "')");
					}
					else
					{
						// Negated company match for row 3: both language columns must lack
						// keyWord3 for the record to stay.
						strSQL += (" AND (CHCOMPANY  NOT LIKE '%" + keyWord3 + "%' AND ENCOMPANY  NOT LIKE '%" + keyWord3 + "%')");
					}
					
				}
				if(ddlist3.SelectedIndex == (int)SearchField.ExportValue) 
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord3 + "' >= EXPVAL_START AND '" + keyWord3 + "' <= EXPVAL_END))");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord3 + "' >= EXPVAL_START AND '" + keyWord3 + "' <= EXPVAL_END))");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord3 + "' >= EXPVAL_START AND '" + keyWord3 + "' <= EXPVAL_END))");
					}
					else
					{
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord3 + "' >= EXPVAL_START AND '" + keyWord3 + "' <= EXPVAL_END))");
					}
					
				}
				if(ddlist3.SelectedIndex == (int)SearchField.CeoName) 
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHEXEC  LIKE '%" + keyWord3 + "%' OR ENEXEC  LIKE '%" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHEXEC  LIKE '" + keyWord3 + "%' OR ENEXEC  LIKE '" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHEXEC  = '" + keyWord3 + "' OR ENEXEC  = '" + keyWord3 + "')");
					}
					else
					{
						strSQL += (" AND (CHEXEC NOT LIKE '%" + keyWord3 + "%' AND ENEXEC NOT  LIKE '%" + keyWord3 + "%')");
					}
					
				}
				if(ddlist3.SelectedIndex == (int)SearchField.Address) 
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHADD  LIKE '%" + keyWord3 + "%' OR ENADD  LIKE '%" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHADD  LIKE '" + keyWord3 + "%' OR ENADD  LIKE '" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHADD  = '" + keyWord3 + "' OR ENADD  = '" + keyWord3 + "')");
					}
					else
					{
						strSQL += (" AND (CHADD NOT LIKE '%" + keyWord3 + "%' AND ENADD NOT LIKE '%" + keyWord3 + "%')");
					}
					
				}
				if(ddlist3.SelectedIndex == (int)SearchField.Zip) 
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( ZIPCODE  LIKE '%" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						// StartsWith adds only the trailing %; apart from the doubled quotes, the
						// keyword is inserted unchanged.
						strSQL += (" AND ( ZIPCODE LIKE '" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (ZIPCODE  = '" + keyWord3 + "')");
					}
					else
					{
						strSQL += (" AND ( ZIPCODE NOT LIKE '%" + keyWord3 + "%')");
					}
					
				}
				if(ddlist3.SelectedIndex == (int)SearchField.Tel)
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (TEL1  LIKE '%" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (TEL1  LIKE '" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (TEL1  = '" + keyWord3 + "')");
					}
					else
					{
						strSQL += (" AND (TEL1  NOT LIKE '%" + keyWord3 + "%')");
					}
					
				}
				if(ddlist3.SelectedIndex == (int)SearchField.Fax)
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (FAX1  LIKE '%" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (FAX1  LIKE '" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (FAX1  = '" + keyWord3 + "')");
					}
					else
					{
						strSQL += (" AND (FAX1  NOT LIKE '%" + keyWord3 + "%')");
					}
				}
				if(ddlist3.SelectedIndex == (int)SearchField.Email)
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (EMAIL1  LIKE '%" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (EMAIL1  LIKE '" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (EMAIL1  = '" + keyWord3 + "')");
					}
					else
					{
						strSQL += (" AND (EMAIL1 NOT  LIKE '%" + keyWord3 + "%')");
					}
					
				}
				if(ddlist3.SelectedIndex == (int)SearchField.Website)
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (WEBSITE  LIKE '%" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (WEBSITE  LIKE '" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (WEBSITE  = '" + keyWord3 + "')");
					}
					else
					{
						strSQL += (" AND (WEBSITE NOT  LIKE '%" + keyWord3 + "%')");
					}
					
				}
				if(ddlist3.SelectedIndex == (int)SearchField.Hscode)
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						// Contain on HscodeID matches the digits anywhere in the code; keyword 30
						// matches both 3004 and 8530.
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + keyWord3 + "%' ))))");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + keyWord3 + "%' ))))");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + keyWord3 + "' ))))");
					}
					else
					{
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID  LIKE '%" + keyWord3 + "%' ))))");
					}
					
				}
				if(ddlist3.SelectedIndex == (int)SearchField.BanNo)
				{
					if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (BAN  LIKE '%" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (BAN  LIKE '" + keyWord3 + "%')");
					}
					else if (ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (BAN  = '" + keyWord3 + "')");
					}
					else
					{
						// Row 3's BanNo negation excludes any BAN that contains keyWord3.
						strSQL += (" AND (BAN  NOT LIKE '%" + keyWord3 + "%')");
					}
				}

			}
			// Row 4 repeats the pattern with ddlist4, ddlistcondition4 and keyWord4; choosing a
			// field here without a condition leaves the query unchanged.
			if (ddlist4.SelectedIndex != (int)SearchField.None && ddlistcondition4.SelectedIndex != (int)SearchCondition.None && txt_KeyWord4.Text.Trim() != "")
			{
				if (ddlist4.SelectedIndex == (int)SearchField.ExportHscode)
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord4 + "%' OR Desc_Eng  LIKE '%" + keyWord4 + "%' ))))");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + keyWord4 + "%' OR Desc_Eng LIKE '" + keyWord4 + "%' ))))");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + keyWord4 + "' OR Desc_Eng = '" + keyWord4 + "' ))))");
					}
					else
					{
						// Negated description search again works at company level through NOT IN
						// on BAN.
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi  LIKE '%" + keyWord4 + "%' OR Desc_Eng LIKE '%" + keyWord4 + "%' ))))");
					}
					
				}
				if(ddlist4.SelectedIndex == (int)SearchField.CompanyName) 
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHCOMPANY  LIKE '%" + keyWord4 + "%' OR ENCOMPANY  LIKE '%" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHCOMPANY  LIKE '" + keyWord4 + "%' OR ENCOMPANY  LIKE '" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHCOMPANY  = '" + keyWord4 + "' OR ENCOMPANY  = '" + keyWord4 + "')");
					}
					else
					{
						strSQL += (" AND (CHCOMPANY  NOT LIKE '%" + keyWord4 + "%' AND ENCOMPANY  NOT LIKE '%" + keyWord4 + "%')");
					}
					
				}
				if(ddlist4.SelectedIndex == (int)SearchField.ExportValue) 
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						// The range test is again identical for the three positive conditions;
						// only the negated branch differs.
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord4 + "' >= EXPVAL_START AND '" + keyWord4 + "' <= EXPVAL_END))");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord4 + "' >= EXPVAL_START AND '" + keyWord4 + "' <= EXPVAL_END))");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord4 + "' >= EXPVAL_START AND '" + keyWord4 + "' <= EXPVAL_END))");
					}
					else
					{
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord4 + "' >= EXPVAL_START AND '" + keyWord4 + "' <= EXPVAL_END))");
					}
					
				}
				if(ddlist4.SelectedIndex == (int)SearchField.CeoName) 
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHEXEC  LIKE '%" + keyWord4 + "%' OR ENEXEC  LIKE '%" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHEXEC  LIKE '" + keyWord4 + "%' OR ENEXEC  LIKE '" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						// Equal on executive names requires an exact match in at least one of the
						// two columns.
						strSQL += (" AND (CHEXEC  = '" + keyWord4 + "' OR ENEXEC  = '" + keyWord4 + "')");
					}
					else
					{
						strSQL += (" AND (CHEXEC NOT LIKE '%" + keyWord4 + "%' AND ENEXEC NOT  LIKE '%" + keyWord4 + "%')");
					}
					
				}
				if(ddlist4.SelectedIndex == (int)SearchField.Address) 
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHADD  LIKE '%" + keyWord4 + "%' OR ENADD  LIKE '%" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHADD  LIKE '" + keyWord4 + "%' OR ENADD  LIKE '" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHADD  = '" + keyWord4 + "' OR ENADD  = '" + keyWord4 + "')");
					}
					else
					{
						strSQL += (" AND (CHADD NOT LIKE '%" + keyWord4 + "%' AND ENADD NOT LIKE '%" + keyWord4 + "%')");
					}
					
				}
				if(ddlist4.SelectedIndex == (int)SearchField.Zip) 
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( ZIPCODE  LIKE '%" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( ZIPCODE LIKE '" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (ZIPCODE  = '" + keyWord4 + "')");
					}
					else
					{
						strSQL += (" AND ( ZIPCODE NOT LIKE '%" + keyWord4 + "%')");
					}
					
				}
				if(ddlist4.SelectedIndex == (int)SearchField.Tel)
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (TEL1  LIKE '%" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (TEL1  LIKE '" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (TEL1  = '" + keyWord4 + "')");
					}
					else
					{
						// Negated Tel for row 4: records whose TEL1 contains keyWord4 anywhere are
						// dropped.
						strSQL += (" AND (TEL1  NOT LIKE '%" + keyWord4 + "%')");
					}
				}
				if(ddlist4.SelectedIndex == (int)SearchField.Fax)
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (FAX1  LIKE '%" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (FAX1  LIKE '" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (FAX1  = '" + keyWord4 + "')");
					}
					else
					{
						strSQL += (" AND (FAX1  NOT LIKE '%" + keyWord4 + "%')");
					}
				}
				if(ddlist4.SelectedIndex == (int)SearchField.Email)
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (EMAIL1  LIKE '%" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (EMAIL1  LIKE '" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (EMAIL1  = '" + keyWord4 + "')");
					}
					else
					{
						strSQL += (" AND (EMAIL1 NOT  LIKE '%" + keyWord4 + "%')");
					}
				}
				if(ddlist4.SelectedIndex == (int)SearchField.Website)
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (WEBSITE  LIKE '%" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (WEBSITE  LIKE '" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (WEBSITE  = '" + keyWord4 + "')");
					}
					else
					{
						strSQL += (" AND (WEBSITE NOT  LIKE '%" + keyWord4 + "%')");
					}
					
				}
				if(ddlist4.SelectedIndex == (int)SearchField.Hscode)
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + keyWord4 + "%' ))))");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + keyWord4 + "%' ))))");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + keyWord4 + "' ))))");
					}
					else
					{
						// Negated Hscode for row 4 drops companies that have any export line with
						// a code containing keyWord4.
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID  LIKE '%" + keyWord4 + "%' ))))");
					}
					
				}
				if(ddlist4.SelectedIndex == (int)SearchField.BanNo)
				{
					if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (BAN  LIKE '%" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (BAN  LIKE '" + keyWord4 + "%')");
					}
					else if (ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (BAN  = '" + keyWord4 + "')");
					}
					else
					{
						strSQL += (" AND (BAN  NOT LIKE '%" + keyWord4 + "%')");
					}
					
				}
			}
			// Row 5 is the last criteria row and mirrors the others with ddlist5, ddlistcondition5
			// and keyWord5; its clause, if any, is the final part of the WHERE.
			if (ddlist5.SelectedIndex != (int)SearchField.None && ddlistcondition5.SelectedIndex != (int)SearchCondition.None && txt_KeyWord5.Text.Trim() != "")
			{
				if (ddlist5.SelectedIndex == (int)SearchField.ExportHscode)
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + keyWord5 + "%' OR Desc_Eng  LIKE '%" + keyWord5 + "%' ))))");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + keyWord5 + "%' OR Desc_Eng LIKE '" + keyWord5 + "%' ))))");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + keyWord5 + "' OR Desc_Eng = '" + keyWord5 + "' ))))");
					}
					else
					{
						// Negation here, as in the other rows, excludes a company as soon as one
						// of its export lines matches in either description language.
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi  LIKE '%" + keyWord5 + "%' OR Desc_Eng LIKE '%" + keyWord5 + "%' ))))");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.CompanyName) 
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHCOMPANY  LIKE '%" + keyWord5 + "%' OR ENCOMPANY  LIKE '%" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHCOMPANY  LIKE '" + keyWord5 + "%' OR ENCOMPANY  LIKE '" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHCOMPANY  = '" + keyWord5 + "' OR ENCOMPANY  = '" + keyWord5 + "')");
					}
					else
					{
						strSQL += (" AND (CHCOMPANY  NOT LIKE '%" + keyWord5 + "%' AND ENCOMPANY  NOT LIKE '%" + keyWord5 + "%')");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.ExportValue) 
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						// A company passes if any of its EXPORT rows has a range that covers
						// keyWord5, whichever positive condition is chosen.
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord5 + "' >= EXPVAL_START AND '" + keyWord5 + "' <= EXPVAL_END))");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord5 + "' >= EXPVAL_START AND '" + keyWord5 + "' <= EXPVAL_END))");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord5 + "' >= EXPVAL_START AND '" + keyWord5 + "' <= EXPVAL_END))");
					}
					else
					{
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE '" + keyWord5 + "' >= EXPVAL_START AND '" + keyWord5 + "' <= EXPVAL_END))");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.CeoName) 
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHEXEC  LIKE '%" + keyWord5 + "%' OR ENEXEC  LIKE '%" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHEXEC  LIKE '" + keyWord5 + "%' OR ENEXEC  LIKE '" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHEXEC  = '" + keyWord5 + "' OR ENEXEC  = '" + keyWord5 + "')");
					}
					else
					{
						strSQL += (" AND (CHEXEC NOT LIKE '%" + keyWord5 + "%' AND ENEXEC NOT  LIKE '%" + keyWord5 + "%')");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.Address) 
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (CHADD  LIKE '%" + keyWord5 + "%' OR ENADD  LIKE '%" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (CHADD  LIKE '" + keyWord5 + "%' OR ENADD  LIKE '" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (CHADD  = '" + keyWord5 + "' OR ENADD  = '" + keyWord5 + "')");
					}
					else
					{
						// Both CHADD and ENADD must avoid keyWord5 for the record to be kept.
						strSQL += (" AND (CHADD NOT LIKE '%" + keyWord5 + "%' AND ENADD NOT LIKE '%" + keyWord5 + "%')");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.Zip) 
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( ZIPCODE  LIKE '%" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( ZIPCODE LIKE '" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (ZIPCODE  = '" + keyWord5 + "')");
					}
					else
					{
						// Under standard SQL, a NULL ZIPCODE leaves this NOT LIKE unknown, so that
						// record is filtered out here as well.
						strSQL += (" AND ( ZIPCODE NOT LIKE '%" + keyWord5 + "%')");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.Tel)
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (TEL1  LIKE '%" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (TEL1  LIKE '" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (TEL1  = '" + keyWord5 + "')");
					}
					else
					{
						strSQL += (" AND (TEL1  NOT LIKE '%" + keyWord5 + "%')");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.Fax)
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (FAX1  LIKE '%" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (FAX1  LIKE '" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (FAX1  = '" + keyWord5 + "')");
					}
					else
					{
						strSQL += (" AND (FAX1  NOT LIKE '%" + keyWord5 + "%')");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.Email)
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (EMAIL1  LIKE '%" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (EMAIL1  LIKE '" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (EMAIL1  = '" + keyWord5 + "')");
					}
					else
					{
						// Negated Email: records whose EMAIL1 contains keyWord5 are excluded.
						strSQL += (" AND (EMAIL1 NOT  LIKE '%" + keyWord5 + "%')");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.Website)
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (WEBSITE  LIKE '%" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (WEBSITE  LIKE '" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (WEBSITE  = '" + keyWord5 + "')");
					}
					else
					{
						strSQL += (" AND (WEBSITE NOT  LIKE '%" + keyWord5 + "%')");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.Hscode)
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + keyWord5 + "%' ))))");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + keyWord5 + "%' ))))");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + keyWord5 + "' ))))");
					}
					else
					{
						// Negated Hscode in row 5 follows the NOT IN form used in the earlier
						// rows.
						strSQL += (" AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID  LIKE '%" + keyWord5 + "%' ))))");
					}
					
				}
				if(ddlist5.SelectedIndex == (int)SearchField.BanNo)
				{
					if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)
					{
						strSQL += (" AND (BAN  LIKE '%" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)
					{
						strSQL += (" AND (BAN  LIKE '" + keyWord5 + "%')");
					}
					else if (ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)
					{
						strSQL += (" AND (BAN  = '" + keyWord5 + "')");
					}
					else
					{
						// Final possible clause: excludes every BAN that contains keyWord5
						// anywhere.
						strSQL += (" AND (BAN  NOT LIKE '%" + keyWord5 + "%')");
					}
					
				}
			}
			// Returns the assembled text. The caller gets the base query followed by whatever
			// filters were accepted, first the dropdown filter and then rows 1 to 5 in order.
			return strSQL;
		}
	}
}
