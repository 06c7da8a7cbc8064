/*
 * Turns the search controls of ImporterFormADV into one SQL SELECT string over CDBASIC.
 * GetSearchSQL starts from every CDBASIC row whose IMP is '1', then appends an AND clause for the
 * Hscode dropdown and for each of five filter rows, where a row is a field list, a condition list
 * and a keyword box. Each keyword is trimmed and run through QuoteSafe, which doubles single
 * quotes, before it is placed between quotes in the text. Fields held in IMPORT or CDHSCODE are
 * reached through BAN IN or BAN NOT IN subqueries keyed on CDBASIC's BAN. The method only builds
 * and returns the string, reading the controls' current state afresh on every call.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using CrystalDecisions.CrystalReports.Engine;

namespace TalraVik
{
	public partial class ImporterFormADV : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads ddlist_Hscode and the five rows made of ddlist1..ddlist5,
		/// ddlistcondition1..ddlistcondition5 and txt_KeyWord1..txt_KeyWord5, and returns the
		/// finished query text without running it. In every row the condition index means 1
		/// contains (%keyword%), 2 starts with (keyword%), 3 equals (=), and any other value that
		/// passes the row's guard, negative ones included, falls to excludes (does not contain).
		/// The field index picks the columns, from 1 to 12; a field index above 12 passes the guard
		/// but matches no branch, so that row adds nothing. Top-level clauses are only ever joined
		/// with AND, so every active row must hold for a CDBASIC row to be returned.
		/// </summary>
		private string GetSearchSQL()
		{
			// Built by repeated concatenation: each step below either leaves it unchanged or
			// appends one fragment that begins with " AND", so the result stays a single chain of
			// conditions after WHERE.
			string SearchSQL;

			// The base query keeps only CDBASIC rows whose IMP equals the literal '1'; later
			// clauses can only narrow this set, so with no active filter the query returns every
			// such row. The trailing space keeps the literal apart from the first appended " AND".
			SearchSQL = "SELECT [CDBASIC].* " +
				"FROM [CDBASIC] " +
				"WHERE [CDBASIC].[IMP]='1' "; 

			// Count is tested first, so an empty list is skipped before SelectedIndex is read.
			// Index 0 counts as no choice and adds nothing. Any other index, a negative one
			// included, adds the prefix filter below.
			if (ddlist_Hscode.Items.Count != 0 && ddlist_Hscode.SelectedIndex != 0)
			{
				// Matches the chosen value as a prefix of CCC in the Import table directly,
				// without going through CDHSCODE. Example: a selected value of 8471 appends " AND
				// (BAN IN (SELECT BAN FROM Import WHERE CCC LIKE '8471%' ) )", keeping CDBASIC
				// rows that have at least one Import row whose CCC starts with 8471.
				// Convert.ToString turns a null SelectedValue into an empty string, which leaves
				// the pattern as just '%'.
				SearchSQL = SearchSQL + " AND (BAN IN (SELECT BAN FROM Import WHERE CCC LIKE '" + 
					QuoteSafe(Convert.ToString(this.ddlist_Hscode.SelectedValue)) + "%' ) )";
			}

			// Row 1 is applied only when its field index, its condition index and a non-blank
			// keyword are all present; a keyword of only spaces trims to empty and switches the
			// row off. Text.Trim() is called again at each use below, so both copies of the
			// keyword in one clause get the same trimmed value. The field branches below are
			// separate if statements, but since SelectedIndex holds one value at most one of them
			// runs.
			if (this.ddlist1.SelectedIndex != 0 && this.ddlistcondition1.SelectedIndex != 0 && this.txt_KeyWord1.Text.Trim() != "")
			{
					// Field 1 tests the descriptions stored in CDHSCODE. The clause works in two
					// levels: CDHSCODE rows whose Desc_Chi or Desc_Eng match give HscodeID values,
					// IMPORT rows whose CCC is one of those give BAN values, and a CDBASIC row is
					// kept when its BAN is in that list.
					if (this.ddlist1.SelectedIndex == 1)
					{
						// Contains example: keyword "valve" produces Desc_Chi LIKE '%valve%' OR
						// Desc_Eng  LIKE '%valve%' inside the nested subquery, so a hit in either
						// description column is enough for the code to count.
						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							SearchSQL = SearchSQL + " AND ( BAN IN "+ 
								" ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + 
								QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' OR Desc_Eng " +
								" LIKE '%" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' ))))"  ;
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							// Starts with adds only the trailing %: "valve" becomes LIKE 'valve%',
							// which matches a description of "valves, brass" but not "ball valve".
							SearchSQL = SearchSQL + " AND ( BAN IN "+ 
								" ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + 
								QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' OR Desc_Eng LIKE '" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' ))))"  ;
						}
						else if(this.ddlistcondition1.SelectedIndex == 3)
						{
							// Equals drops the wildcards and compares with =, so "valve" matches
							// only a description that is exactly "valve" in Desc_Chi or Desc_Eng.
							SearchSQL = SearchSQL + " AND ( BAN IN "+ 
								" ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" +
								QuoteSafe(txt_KeyWord1.Text.Trim()) + "' OR Desc_Eng = '" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "' ))))"  ;
						}
						else
						{
							// Excludes reuses the contains test but flips the outer test to BAN
							// NOT IN, removing every CDBASIC row that has any IMPORT row whose
							// code description contains the keyword. A CDBASIC row with no IMPORT
							// rows at all never appears in the subquery, so excludes keeps it
							// while the other three conditions drop it.
							SearchSQL = SearchSQL + " AND ( BAN NOT IN "+ 
								" ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' OR Desc_Eng LIKE '%" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' ))))"  ;	
						}
					}


					// Field 2 tests CHCOMPANY and ENCOMPANY on CDBASIC itself, so no subquery is
					// needed; contains, starts with and equals accept a match in either of the two
					// columns.
					if (this.ddlist1.SelectedIndex == 2)
					{
						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							// Contains example with a quote: keyword "  O'Neil " trims to O'Neil,
							// QuoteSafe turns it into O''Neil, and the clause reads AND (CHCOMPANY
							// LIKE '%O''Neil%' OR ENCOMPANY  LIKE '%O''Neil%'), where the doubled
							// quote stands for one quote inside the SQL literal.
							SearchSQL = SearchSQL + " AND (CHCOMPANY " +
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' OR ENCOMPANY " +
								" LIKE '%" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							// Starts with puts % only at the end, so keyword "Ab" matches any
							// value in either column that begins with Ab, and nothing where Ab
							// appears later in the text.
							SearchSQL = SearchSQL + " AND (CHCOMPANY " +
								" LIKE '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' OR ENCOMPANY " +
								" LIKE '" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							// Equals needs one of the two columns to equal the whole trimmed
							// keyword; no wildcard is added.
							SearchSQL = SearchSQL + " AND (CHCOMPANY " +
								" = '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "' OR ENCOMPANY " +
								" = '" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "')" ;
						}
						else
						{
							// Excludes needs both columns to avoid the keyword, so the two NOT
							// LIKE tests are joined with AND rather than OR. By De Morgan, NOT (A
							// OR B) equals (NOT A) AND (NOT B), so for non-null values this is the
							// exact opposite of the contains clause above.
							SearchSQL = SearchSQL + " AND (CHCOMPANY " +
								" NOT LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' AND ENCOMPANY " +
								" NOT LIKE '%" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
					}


					// The import value keyword is tested against each IMPORT row's range: it must
					// be at least IMPVAL_START and at most IMPVAL_END. Contains, starts with and
					// equals build this same range test, and excludes negates it. The keyword goes
					// in as a quoted literal, so the comparison follows the database's rules for
					// comparing that literal with the column type.
					if (this.ddlist1.SelectedIndex == 3)
					{
						if (ddlistcondition1.SelectedIndex == 1)
						{
							// Example: keyword 250 gives WHERE '250' >= IMPVAL_START AND '250' <=
							// IMPVAL_END, so a CDBASIC row is kept when any one of its IMPORT rows
							// has a range that includes 250.
							SearchSQL = SearchSQL + " AND ( BAN IN  " +
								" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord1.Text.Trim()) + "' >= IMPVAL_START AND '" +
								QuoteSafe(txt_KeyWord1.Text.Trim()) + "' <= IMPVAL_END))";
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							SearchSQL = SearchSQL + " AND ( BAN IN  " +
								" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord1.Text.Trim()) + "' >= IMPVAL_START AND '" +
								QuoteSafe(txt_KeyWord1.Text.Trim()) + "' <= IMPVAL_END))";
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							SearchSQL = SearchSQL + " AND ( BAN IN  " +
								" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord1.Text.Trim()) + "' >= IMPVAL_START AND '" +
								QuoteSafe(txt_KeyWord1.Text.Trim()) + "' <= IMPVAL_END))";
						}
						else
						{
							// Excluded form: keeps CDBASIC rows none of whose IMPORT rows has a
							// range that includes the keyword, and this also covers rows that have
							// no IMPORT rows at all.
							SearchSQL = SearchSQL + " AND ( BAN NOT IN  " +
								" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord1.Text.Trim()) + "' >= IMPVAL_START AND '" +
								QuoteSafe(txt_KeyWord1.Text.Trim()) + "' <= IMPVAL_END))";
						}
					}

					// Field 4 follows the company pattern on the CHEXEC and ENEXEC columns of
					// CDBASIC: contains, starts with and equals accept either column, excludes
					// needs both to miss.
					if (this.ddlist1.SelectedIndex == 4)
					{
						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							// The space at the start of each continuation fragment is what
							// separates the column name from LIKE: "(CHEXEC " plus " LIKE '%"
							// yields "(CHEXEC  LIKE '%...".
							SearchSQL = SearchSQL +" AND (CHEXEC " +
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' OR ENEXEC " +
								" LIKE '%" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							SearchSQL = SearchSQL +" AND (CHEXEC " +
								" LIKE '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' OR ENEXEC " +
								" LIKE '" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							SearchSQL = SearchSQL +" AND (CHEXEC " +
								" = '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "' OR ENEXEC " +
								" = '" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "')" ;
						}
						else
						{
							// "(CHEXEC" has no trailing space here, so the leading space of " NOT
							// LIKE" is the only separator; removing it would fuse the column name
							// with NOT and break the statement.
							SearchSQL = SearchSQL +" AND (CHEXEC" +
								" NOT LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' AND ENEXEC " +
								" NOT  LIKE '%" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
					}

					// Field 5 applies the same four shapes to the CHADD and ENADD columns of
					// CDBASIC.
					if (this.ddlist1.SelectedIndex == 5)
					{
						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							// Contains with keyword "Road" yields (CHADD  LIKE '%Road%' OR ENADD
							// LIKE '%Road%').
							SearchSQL = SearchSQL +" AND (CHADD " +
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' OR ENADD " +
								" LIKE '%" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							SearchSQL = SearchSQL +" AND (CHADD " +
								" LIKE '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' OR ENADD " +
								" LIKE '" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							SearchSQL = SearchSQL +" AND (CHADD " +
								" = '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "' OR ENADD " +
								" = '" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "')" ;
						}
						else
						{
							// The fragments "(CHADD" and " NOT LIKE '%" join through the leading
							// space, giving (CHADD NOT LIKE '%Road%' AND ENADD NOT LIKE '%Road%')
							// for keyword "Road".
							SearchSQL = SearchSQL +" AND (CHADD" +
								" NOT LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' AND ENADD" +
								" NOT LIKE '%" +QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
					}


					// Fields 6 to 10 each test a single CDBASIC column, so their clauses have no
					// OR or AND pair inside: ZIPCODE here, then TEL1, FAX1, EMAIL1 and WEBSITE.
					if (this.ddlist1.SelectedIndex == 6)
					{
						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							// Contains with keyword 100 gives ( ZIPCODE  LIKE '%100%'), which
							// matches 100, 10050 and 21005 alike; starts with is the choice when
							// only a prefix should match.
							SearchSQL = SearchSQL + " AND ( ZIPCODE "+
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							SearchSQL = SearchSQL + " AND ( ZIPCODE"+
								" LIKE '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							SearchSQL = SearchSQL + " AND (ZIPCODE "+
								" = '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "')";
						}
						else
						{
							// NOT ends the first fragment and LIKE starts the second; the leading
							// space joins them into ZIPCODE NOT LIKE '%100%'.
							SearchSQL = SearchSQL + " AND ( ZIPCODE NOT"+
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
					}


					// TEL1 is matched with LIKE or = as text, so the keyword's characters must
					// appear exactly as typed, separators included. Starts with and keyword 02
					// give (TEL1  LIKE '02%').
					if (this.ddlist1.SelectedIndex == 7)
					{

						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							SearchSQL = SearchSQL + " AND (TEL1 " +
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							SearchSQL = SearchSQL + " AND (TEL1 " +
								" LIKE '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							SearchSQL = SearchSQL + " AND (TEL1 " +
								" = '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "')";
						}
						else
						{
							SearchSQL = SearchSQL + " AND (TEL1 " +
								" NOT LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
					}


					// Same four shapes as the TEL1 field, applied to the FAX1 column.
					if (this.ddlist1.SelectedIndex == 8)
					{
						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							SearchSQL = SearchSQL + " AND (FAX1 " +
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							SearchSQL = SearchSQL + " AND (FAX1 " +
								" LIKE '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							SearchSQL = SearchSQL + " AND (FAX1 " +
								" = '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "')";
						}
						else
						{
							SearchSQL = SearchSQL + " AND (FAX1 " +
								" NOT LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
					}

					// QuoteSafe only doubles quotes, so an underscore in the keyword acts as the
					// LIKE single-character wildcard in contains, starts with and excludes; equals
					// uses = and compares it as a plain character.
					if (this.ddlist1.SelectedIndex == 9)
					{
						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							SearchSQL = SearchSQL + " AND (EMAIL1 " +
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							SearchSQL = SearchSQL + " AND (EMAIL1 " +
								" LIKE '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							SearchSQL = SearchSQL + " AND (EMAIL1 " +
								" = '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "')";
						}
						else
						{
							SearchSQL = SearchSQL + " AND (EMAIL1" +
								" NOT  LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
					}

					// "(WEBSITE" has no trailing space, so the leading space of " LIKE" or " = "
					// keeps the operator apart. Starts with and keyword www give (WEBSITE LIKE
					// 'www%').
					if (this.ddlist1.SelectedIndex == 10)
					{
						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							SearchSQL = SearchSQL + " AND (WEBSITE" +
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							SearchSQL = SearchSQL + " AND (WEBSITE" +
								" LIKE '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							SearchSQL = SearchSQL + " AND (WEBSITE" +
								" = '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "')";
						}
						else
						{
							SearchSQL = SearchSQL + " AND (WEBSITE" +
								" NOT  LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')";
						}
					}

					// Field 11 matches the code value rather than its description, but still
					// through CDHSCODE: an IMPORT row counts only when its CCC is a HscodeID
					// present in CDHSCODE that matches. The ddlist_Hscode filter, by contrast,
					// tests CCC in Import directly.
					if (this.ddlist1.SelectedIndex == 11)
					{
						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN " +
								" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + 
								QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' ))))";
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							// Starts with and keyword 84 give ( HscodeID LIKE '84%' ) inside the
							// subquery, keeping CDBASIC rows that have an IMPORT row with any
							// listed code beginning with 84.
							SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN " +
								" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + 
								QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' ))))";
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							// Equals selects one exact HscodeID, so only CDBASIC rows with an
							// IMPORT row carrying that code are kept.
							SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN " +
								" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + 
								QuoteSafe(txt_KeyWord1.Text.Trim()) + "' ))))";
						}
						else
						{
							// Excludes removes CDBASIC rows having any IMPORT row whose code
							// contains the keyword; rows with no IMPORT rows stay.
							SearchSQL = SearchSQL + " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT WHERE CCC IN " +
								" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID " +
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%' ))))";							
						}
					}

					// Field 12 tests BAN on CDBASIC directly, the same column that every subquery
					// in the other fields returns and compares against.
					if (this.ddlist1.SelectedIndex == 12)
					{
						if (this.ddlistcondition1.SelectedIndex == 1)
						{
							SearchSQL = SearchSQL + " AND (BAN " +
								" LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
						else if (this.ddlistcondition1.SelectedIndex == 2)
						{
							SearchSQL = SearchSQL + " AND (BAN " +
								" LIKE '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
						else if (this.ddlistcondition1.SelectedIndex == 3)
						{
							// Equals keeps at most the CDBASIC rows whose BAN is exactly the
							// keyword, which turns the row into a direct lookup.
							SearchSQL = SearchSQL + " AND (BAN " +
								" = '" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "')" ;
						}
						else
						{
							// Excludes drops any BAN that contains the keyword anywhere; keyword
							// 12 removes both 120 and 512.
							SearchSQL = SearchSQL + " AND (BAN " +
								" NOT LIKE '%" + QuoteSafe(txt_KeyWord1.Text.Trim()) + "%')" ;
						}
					}
				}


			//Field 2
			if (this.ddlist2.SelectedIndex != 0 && this.ddlistcondition2.SelectedIndex != 0 && this.txt_KeyWord2.Text.Trim() != "")
			{

				// Row 2 repeats row 1's field and condition numbering on ddlist2, ddlistcondition2
				// and txt_KeyWord2, and its clause is appended after row 1's with AND. Picking the
				// same field in both rows therefore needs both keywords to hold: company contains
				// "steel" in row 1 and contains "pipe" in row 2 keeps only companies whose name
				// matches both.
				if (this.ddlist2.SelectedIndex == 1)
				{
					if (this.ddlistcondition2.SelectedIndex == 1)
					{
						// Same two-level description subquery as row 1's field 1, written as one
						// long first fragment, with the keyword taken from txt_KeyWord2.
						SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' ))))"  ;
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' ))))"  ;
					}
					else if (ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "' OR Desc_Eng = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "' ))))"  ;
					}
					else
					{
						// Excludes in row 2 can cancel row 1: if row 1 asks for descriptions
						// containing "valve" and row 2 excludes "valve", one clause needs BAN IN a
						// set and the other BAN NOT IN the same set, so no row can pass and the
						// result is empty.
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' ))))"  ;
					}
				}



				// Company field for row 2, built exactly as row 1's field 2.
				if (this.ddlist2.SelectedIndex == 2)
				{
					if (this.ddlistcondition2.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' OR ENCOMPANY " +
							" LIKE '%" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' OR ENCOMPANY " +
							" LIKE '" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "' OR ENCOMPANY " +
							" = '" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "')" ;
					}
					else
					{
						// As in row 1, both columns must avoid the keyword for a row to survive
						// excludes.
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' AND ENCOMPANY " +
							" NOT LIKE '%" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')" ;
					}
				}


				// As in the first row, only excludes changes the import value test: it negates the
				// range check.
				if (this.ddlist2.SelectedIndex == 3)
				{
					if (ddlistcondition2.SelectedIndex == 1)
					{
						// Two import value rows need not be met by the same IMPORT row: each BAN
						// IN subquery is checked on its own, so a CDBASIC row with one IMPORT
						// range covering 100 and another covering 900 passes keywords 100 and 900
						// in two rows.
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord2.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord2.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord2.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord2.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord2.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord2.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord2.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord2.Text.Trim()) + "' <= IMPVAL_END))";
					}
				}

				// Here the first fragment ends with "OR ENEXEC" and the second begins " LIKE", so
				// the leading space again forms "OR ENEXEC LIKE".
				if (this.ddlist2.SelectedIndex == 4)
				{
					if (this.ddlistcondition2.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' OR ENEXEC" +
							" LIKE '%" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' OR ENEXEC" +
							" LIKE '" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "' OR ENEXEC" +
							" = '" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL +" AND (CHEXEC" +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' AND ENEXEC" +
							" NOT  LIKE '%" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')" ;
					}
				}


				// Address field for row 2, same shapes as row 1's CHADD and ENADD field.
				if (this.ddlist2.SelectedIndex == 5)
				{
					if (this.ddlistcondition2.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' OR ENADD " +
							" LIKE '%" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' OR ENADD " +
							" LIKE '" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "' OR ENADD " +
							" = '" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL +" AND (CHADD" +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' AND ENADD" +
							" NOT LIKE '%" +QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')" ;
					}
				}


				// ZIPCODE field for row 2; the single-column clause shapes match row 1's field 6.
				if (this.ddlist2.SelectedIndex == 6)
				{

					if (this.ddlistcondition2.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE" +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (ZIPCODE " +
							" = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE NOT" +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}


				// TEL1 field for row 2, built as in row 1.
				if (this.ddlist2.SelectedIndex == 7)
				{
					if (this.ddlistcondition2.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}


				// FAX1 field for row 2, built as in row 1.
				if (this.ddlist2.SelectedIndex == 8)
				{
					if (this.ddlistcondition2.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}

				// EMAIL1 field for row 2; as in row 1, an underscore in the keyword keeps its LIKE
				// wildcard meaning except under equals.
				if (this.ddlist2.SelectedIndex == 9)
				{
					if (this.ddlistcondition2.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (EMAIL1" +
							" NOT  LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}

				// WEBSITE field for row 2, with the same spacing rule as row 1's field 10.
				if (this.ddlist2.SelectedIndex == 10)
				{
					if (this.ddlistcondition2.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" NOT  LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}

				// Code field for row 2; the subquery text is split over three fragments but joins
				// into the same statement as row 1's field 11.
				if (this.ddlist2.SelectedIndex == 11)
				{
					if  (this.ddlistcondition2.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + 
							QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' ))))";
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + 
							QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' ))))";
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + 
							QuoteSafe(txt_KeyWord2.Text.Trim()) + "' ))))";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%' ))))";
					}
				}

				// BAN field for row 2; combined with row 1 set to BAN starts with, this can narrow
				// a prefix search to BANs that also contain a second keyword.
				if (this.ddlist2.SelectedIndex == 12)
				{
					if (this.ddlistcondition2.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" LIKE '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition2.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" = '" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (BAN" +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}
			}

			//Field3
			if (this.ddlist3.SelectedIndex != 0 && this.ddlistcondition3.SelectedIndex != 0 && this.txt_KeyWord3.Text.Trim() != "")
			{
				// Row 3 uses ddlist3, ddlistcondition3 and txt_KeyWord3 with the same numbering
				// and the same guard as rows 1 and 2; its clause follows row 2's, and a row left
				// at index 0 in either list simply adds nothing.
				if (this.ddlist3.SelectedIndex == 1)
				{
					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						// Description contains for row 3, the same nested IMPORT and CDHSCODE
						// lookup as in row 1.
						SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' ))))"  ;
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' ))))"  ;
					}
					else if (ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "' OR Desc_Eng = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "' ))))"  ;
					}
					else
					{
						// Excludes for row 3 negates only the outer BAN test, so a CDBASIC row
						// with no IMPORT rows is kept.
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' ))))"  ;
					}
				}



				// Company field for row 3.
				if (this.ddlist3.SelectedIndex == 2)
				{
					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' OR ENCOMPANY " +
							" LIKE '%" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' OR ENCOMPANY " +
							" LIKE '" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "' OR ENCOMPANY " +
							" = '" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' AND ENCOMPANY " +
							" NOT LIKE '%" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')" ;
					}
				}


				// Import value field for row 3; as in the earlier rows, the first three conditions
				// produce identical text and only excludes differs.
				if (this.ddlist3.SelectedIndex == 3)
				{
					if (ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord3.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord3.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord3.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord3.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord3.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord3.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord3.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord3.Text.Trim()) + "' <= IMPVAL_END))";
					}
				}

				// CHEXEC and ENEXEC field for row 3.
				if (this.ddlist3.SelectedIndex == 4)
				{
					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' OR ENEXEC " +
							" LIKE '%" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' OR ENEXEC " +
							" LIKE '" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "' OR ENEXEC " +
							" = '" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' AND ENEXEC " +
							" NOT  LIKE '%" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')" ;
					}
				}

				// CHADD and ENADD field for row 3.
				if (this.ddlist3.SelectedIndex == 5)
				{
					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' OR ENADD " +
							" LIKE '%" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' OR ENADD " +
							" LIKE '" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "' OR ENADD " +
							" = '" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' AND ENADD " +
							" NOT LIKE '%" +QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')" ;
					}
				}


				// ZIPCODE field for row 3.
				if (this.ddlist3.SelectedIndex == 6)
				{

					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE" +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (ZIPCODE " +
							" = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE NOT" +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}


				// TEL1 field for row 3.
				if (this.ddlist3.SelectedIndex == 7)
				{
					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}


				// FAX1 field for row 3.
				if (this.ddlist3.SelectedIndex == 8)
				{
					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}

				// EMAIL1 field for row 3.
				if (this.ddlist3.SelectedIndex == 9)
				{
					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (EMAIL1" +
							" NOT  LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}

				// WEBSITE field for row 3.
				if (this.ddlist3.SelectedIndex == 10)
				{
					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" NOT  LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}

				// Code field for row 3, matched through CDHSCODE as in row 1.
				if (this.ddlist3.SelectedIndex == 11)
				{
					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + 
							QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' ))))";
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + 
							QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' ))))";
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + 
							QuoteSafe(txt_KeyWord3.Text.Trim()) + "' ))))";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%' ))))";
					}
				}

				// BAN field for row 3.
				if (this.ddlist3.SelectedIndex == 12)
				{
					if (this.ddlistcondition3.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" LIKE '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition3.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" = '" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}
			}

			//Field 4
			if (this.ddlist4.SelectedIndex != 0 && this.ddlistcondition4.SelectedIndex != 0 && this.txt_KeyWord4.Text.Trim() != "")
			{
				// Row 4 uses ddlist4, ddlistcondition4 and txt_KeyWord4 under the same guard. Rows
				// are independent: row 4 is applied even when rows 1 to 3 are blank, since each
				// row checks only its own three controls.
				if (this.ddlist4.SelectedIndex == 1)
				{
					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						// Description contains for row 4, the same nested lookup as row 1's field
						// 1.
						SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' ))))"  ;
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' ))))"  ;
					}
					else if (ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "' OR Desc_Eng = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "' ))))"  ;
					}
					else
					{
						// Excludes for row 4, the BAN NOT IN form of the description test.
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' ))))"  ;
					}
				}



				// Company field for row 4.
				if (this.ddlist4.SelectedIndex == 2)
				{
					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' OR ENCOMPANY " +
							" LIKE '%" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' OR ENCOMPANY " +
							" LIKE '" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "' OR ENCOMPANY " +
							" = '" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' AND ENCOMPANY " +
							" NOT LIKE '%" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')" ;
					}
				}


				// Import value field for row 4, same range test on IMPVAL_START and IMPVAL_END.
				if (this.ddlist4.SelectedIndex == 3)
				{
					if (ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord4.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord4.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord4.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord4.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord4.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord4.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord4.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord4.Text.Trim()) + "' <= IMPVAL_END))";
					}
				}

				// CHEXEC and ENEXEC field for row 4.
				if (this.ddlist4.SelectedIndex == 4)
				{
					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' OR ENEXEC " +
							" LIKE '%" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' OR ENEXEC " +
							" LIKE '" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "' OR ENEXEC " +
							" = '" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' AND ENEXEC " +
							" NOT  LIKE '%" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')" ;
					}
				}

				// CHADD and ENADD field for row 4.
				if (this.ddlist4.SelectedIndex == 5)
				{
					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' OR ENADD " +
							" LIKE '%" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' OR ENADD " +
							" LIKE '" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "' OR ENADD " +
							" = '" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' AND ENADD " +
							" NOT LIKE '%" +QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')" ;
					}
				}


				// ZIPCODE field for row 4.
				if (this.ddlist4.SelectedIndex == 6)
				{

					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE" +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (ZIPCODE " +
							" = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE NOT" +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}


				// TEL1 field for row 4.
				if (this.ddlist4.SelectedIndex == 7)
				{
					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}


				// FAX1 field for row 4.
				if (this.ddlist4.SelectedIndex == 8)
				{
					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}

				// EMAIL1 field for row 4.
				if (this.ddlist4.SelectedIndex == 9)
				{
					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (EMAIL1" +
							" NOT  LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}

				// WEBSITE field for row 4.
				if (this.ddlist4.SelectedIndex == 10)
				{
					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" NOT  LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}

				// Code field for row 4, matched through CDHSCODE.
				if (this.ddlist4.SelectedIndex == 11)
				{
					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + 
							QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' ))))";
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + 
							QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' ))))";
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + 
							QuoteSafe(txt_KeyWord4.Text.Trim()) + "' ))))";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%' ))))";
					}
				}

				// BAN field for row 4.
				if (this.ddlist4.SelectedIndex == 12)
				{
					if (this.ddlistcondition4.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" LIKE '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition4.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" = '" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}
			}

			//Field 5
			if (this.ddlist5.SelectedIndex != 0 && this.ddlistcondition5.SelectedIndex != 0 && this.txt_KeyWord5.Text.Trim() != "")
			{
				// Row 5, the last, uses ddlist5, ddlistcondition5 and txt_KeyWord5. With all five
				// rows and the dropdown active the query carries six ANDed clauses after IMP =
				// '1', several of which may be nested subqueries.
				if (this.ddlist5.SelectedIndex == 1)
				{
					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						// Description contains for row 5, as in row 1.
						SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' ))))"  ;
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' ))))"  ;
					}
					else if (ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "' OR Desc_Eng = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "' ))))"  ;
					}
					else
					{
						// Excludes for row 5, the BAN NOT IN form of the description test.
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  ( SELECT BAN FROM IMPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' OR Desc_Eng " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' ))))"  ;
					}
				}



				// Company field for row 5.
				if (this.ddlist5.SelectedIndex == 2)
				{
					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' OR ENCOMPANY " +
							" LIKE '%" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' OR ENCOMPANY " +
							" LIKE '" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "' OR ENCOMPANY " +
							" = '" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL + " AND (CHCOMPANY " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' AND ENCOMPANY " +
							" NOT LIKE '%" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')" ;
					}
				}


				// Import value field for row 5.
				if (this.ddlist5.SelectedIndex == 3)
				{
					if (ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord5.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord5.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord5.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord5.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord5.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord5.Text.Trim()) + "' <= IMPVAL_END))";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  " +
							" ( SELECT BAN FROM IMPORT WHERE '"+ QuoteSafe(txt_KeyWord5.Text.Trim()) + "' >= IMPVAL_START AND '" +
							QuoteSafe(txt_KeyWord5.Text.Trim()) + "' <= IMPVAL_END))";
					}
				}

				// CHEXEC and ENEXEC field for row 5.
				if (this.ddlist5.SelectedIndex == 4)
				{
					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' OR ENEXEC " +
							" LIKE '%" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' OR ENEXEC " +
							" LIKE '" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "' OR ENEXEC " +
							" = '" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL +" AND (CHEXEC " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' AND ENEXEC " +
							" NOT  LIKE '%" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')" ;
					}
				}

				// CHADD and ENADD field for row 5.
				if (this.ddlist5.SelectedIndex == 5)
				{
					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' OR ENADD " +
							" LIKE '%" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' OR ENADD " +
							" LIKE '" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')" ;
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL +" AND (CHADD " +
							" = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "' OR ENADD " +
							" = '" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "')" ;
					}
					else
					{
						SearchSQL = SearchSQL +" AND (CHADD" +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' AND ENADD" +
							" NOT LIKE '%" +QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')" ;
					}
				}


				// ZIPCODE field for row 5.
				if (this.ddlist5.SelectedIndex == 6)
				{

					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE" +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (ZIPCODE " +
							" = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( ZIPCODE NOT" +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}


				// TEL1 field for row 5.
				if (this.ddlist5.SelectedIndex == 7)
				{
					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (TEL1 " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}


				// FAX1 field for row 5.
				if (this.ddlist5.SelectedIndex == 8)
				{
					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (FAX1 " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}

				// EMAIL1 field for row 5.
				if (this.ddlist5.SelectedIndex == 9)
				{
					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (EMAIL1 " +
							" = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (EMAIL1" +
							" NOT  LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}

				// WEBSITE field for row 5.
				if (this.ddlist5.SelectedIndex == 10)
				{
					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (WEBSITE" +
							" NOT  LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}

				// Code field for row 5, matched through CDHSCODE.
				if (this.ddlist5.SelectedIndex == 11)
				{
					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + 
							QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' ))))";
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + 
							QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' ))))";
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND ( BAN IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + 
							QuoteSafe(txt_KeyWord5.Text.Trim()) + "' ))))";
					}
					else
					{
						SearchSQL = SearchSQL + " AND ( BAN NOT IN  (" +
							" SELECT BAN FROM IMPORT WHERE CCC IN " +
							" ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%' ))))";
					}
				}

				// BAN field for row 5.
				if (this.ddlist5.SelectedIndex == 12)
				{
					if (this.ddlistcondition5.SelectedIndex == 1)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 2)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" LIKE '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
					else if (this.ddlistcondition5.SelectedIndex == 3)
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" = '" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "')";
					}
					else
					{
						SearchSQL = SearchSQL + " AND (BAN " +
							" NOT LIKE '%" + QuoteSafe(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}
			}
			// Returns the base SELECT plus one fragment per active filter; with nothing active it
			// is exactly the base query on CDBASIC with IMP = '1'.
			return SearchSQL;
		}

		/// <summary>
		/// Prepares a keyword for placement between single quotes in the SQL text by doubling every
		/// single quote inside it. It is static and reads no form state, and every keyword and the
		/// dropdown value above pass through it before being concatenated.
		/// </summary>
		private static string QuoteSafe(string value)
		{
			// A null input becomes an empty string, so the surrounding quotes produce an empty
			// literal, or a bare '%' pattern under contains.
			if (value == null)
			{
				return "";
			}
			// Each single quote becomes two, which SQL reads as one quote inside a literal: O'Neil
			// becomes O''Neil. Text without quotes is returned unchanged, and an empty string
			// stays empty.
			return value.Replace("'", "''");
		}
	}
}
