/*
 * Builds the SELECT text for the advanced exporter search on this form, starting from every
 * CDBASIC row whose EXP column is '1' and narrowing it with AND clauses. An optional code dropdown
 * adds a prefix filter first. Then five criterion rows are read in order, each made of a field
 * dropdown, a condition dropdown and a keyword box, and each adds the clause for its chosen field
 * and condition. Company, contact and address criteria test CDBASIC columns directly. Code and
 * export-value criteria test BAN membership in subqueries over Export and CDHSCODE. Every keyword
 * goes through EscapeSql before it is spliced into a quoted literal, and the finished string is
 * handed back to the caller to run.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;


namespace TalraVik
{
	/// <summary>
	/// ExporterFormADV 的摘要描述。
	/// </summary>
	public partial class ExporterFormADV : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads the live state of the form controls and returns query text without running it, so
		/// the controls must already hold the user's choices when this is called. Clauses are
		/// appended in a fixed order: the code dropdown, then rows one to five. All of them are
		/// joined with AND, so the result is the intersection of every active criterion and the
		/// order affects only the text, not the rows returned.
		/// </summary>
		private string GetSearchSQL(OleDbConnection conn)
		{
			// The base query selects every CDBASIC column, limited to rows whose EXP holds the
			// text '1'. The trailing space lets every later fragment begin with " AND" and still
			// form valid SQL. With no criteria active, this string is returned unchanged.
			string SQL = "SELECT [CDBASIC].* FROM [CDBASIC] WHERE [CDBASIC].[EXP]='1' ";

			// Both tests must pass for the filter to be added. An empty list adds nothing, and
			// index 0 counts as no selection even when items exist.
			if(ddlist_Hscode.Items.Count!=0 && ddlist_Hscode.SelectedIndex!=0)
						{
							// Keeps companies that have at least one Export row whose CCC begins
							// with the selected value; for example a SelectedValue of 84 gives CCC
							// LIKE '84%'. Convert.ToString turns a null SelectedValue into an
							// empty string, which gives LIKE '%' and so matches any non-null CCC.
							SQL += " AND (BAN IN (SELECT BAN FROM Export WHERE CCC LIKE '"+EscapeSql(Convert.ToString(ddlist_Hscode.SelectedValue))+"%' ) )";
						}
				
			
			// Row one takes part only when its field is not None, its condition is not None and
			// its trimmed keyword is not empty; if any of the three is missing, the row is skipped
			// without error. SelectedIndex is compared with casts of SearchField and
			// SearchCondition, so the item order in each dropdown has to match those enum values
			// or the wrong clause is built.
			if (ddlist1.SelectedIndex != (int)SearchField.None && ddlistcondition1.SelectedIndex != (int)SearchCondition.None && txt_KeyWord1.Text.Trim() != "")
			{
				// Searches by code description. The keyword is matched against Desc_Chi and
				// Desc_Eng in CDHSCODE, the HscodeID values found are looked up as CCC in Export,
				// and the BAN values of those Export rows filter CDBASIC.
				if(ddlist1.SelectedIndex == (int)SearchField.ExportHscode)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{

						// Contains wraps the keyword in % on both sides, so keyword pump becomes
						// '%pump%' and matches a description with pump anywhere in it. A hit in
						// either language column is enough, because the two tests are joined with
						// OR.
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' OR Desc_Eng  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{

						// Starts-with puts % only after the keyword, so the keyword must be the
						// beginning of the Chinese or the English description.
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' OR Desc_Eng LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{

						// Equal uses = instead of LIKE, so the whole description in one of the two
						// languages must match the trimmed keyword exactly.
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' OR Desc_Eng = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' ))))";
					}else//不包含
					{

						// Any condition index other than the three above lands here and is handled
						// as excludes. NOT IN drops every company that has even one Export row
						// whose code description contains the keyword, whatever its other Export
						// rows hold.
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' OR Desc_Eng LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' ))))";
					}

				}
				// Company name is tested on CDBASIC itself, on both the Chinese and the English
				// name columns, with no subquery.
				if(ddlist1.SelectedIndex == (int)SearchField.CompanyName)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						// Example: a keyword box holding " Acme " is trimmed to Acme and yields
						// AND (CHCOMPANY LIKE '%Acme%' OR ENCOMPANY LIKE '%Acme%'), so a match in
						// either name column keeps the row.
						SQL += " AND (CHCOMPANY  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' OR ENCOMPANY  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHCOMPANY  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' OR ENCOMPANY  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						// Exact match on either name column. Leading and trailing spaces typed in
						// the box were already removed by Trim, but inner spacing must match the
						// stored name.
						SQL += " AND (CHCOMPANY  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' OR ENCOMPANY  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "')";
					}else//不包含
					{
						// The positive branches join the two columns with OR, so the negation
						// joins them with AND: a row is kept only when neither name contains the
						// keyword. Under SQL's three-valued logic, NOT LIKE on a NULL column is
						// unknown, so such a row is not returned either.
						SQL += " AND (CHCOMPANY  NOT LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' AND ENCOMPANY  NOT LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}
				}
				// Export value: contains, starts with and equals produce the same clause, and
				// excludes negates it. It keeps companies with an Export row whose EXPVAL_START
				// to EXPVAL_END range includes the keyword. The keyword goes in as a quoted
				// literal, not a number.
				if(ddlist1.SelectedIndex == (int)SearchField.ExportValue)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' <= EXPVAL_END))";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' <= EXPVAL_END))";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' <= EXPVAL_END))";
					}else//不包含
					{
						// Example: for keyword 1000, a company is dropped when any of its Export
						// rows has EXPVAL_START at or below '1000' and EXPVAL_END at or above it,
						// as the database compares the literal with those columns.
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' <= EXPVAL_END))";
					}

				}
				// CEO name uses the same two-column pattern as company name, on CHEXEC and ENEXEC.
				if(ddlist1.SelectedIndex == (int)SearchField.CeoName)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						// Contains on CEO name: keyword Chen becomes '%Chen%' and matches either
						// name column that holds that text anywhere.
						SQL += " AND (CHEXEC  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' OR ENEXEC  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHEXEC  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' OR ENEXEC  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHEXEC  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' OR ENEXEC  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "')";
					}else//不包含
					{
						// Excludes requires both CHEXEC and ENEXEC to lack the keyword, mirroring
						// the OR used by the positive branches.
						SQL += " AND (CHEXEC NOT LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' AND ENEXEC NOT  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}
				}
				// Address uses the CHADD and ENADD pair in the same layout as the name fields: OR
				// for the positive tests, AND of NOT LIKE for excludes.
				if(ddlist1.SelectedIndex == (int)SearchField.Address)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHADD  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' OR ENADD  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHADD  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' OR ENADD  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						// Equal needs one address column to match the whole trimmed keyword, so a
						// partial street name returns nothing here; Contains or StartsWith is
						// needed for that.
						SQL += " AND (CHADD  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' OR ENADD  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHADD NOT LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' AND ENADD NOT LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}
				}
				// Zip, telephone, fax, email and website each test a single CDBASIC column. Their
				// clauses therefore contain no OR, and their excludes branch is one NOT LIKE.
				if(ddlist1.SelectedIndex == (int)SearchField.Zip)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain){//包含
						// Example: keyword 106 gives ZIPCODE LIKE '%106%', which also matches a
						// code that only has 106 in the middle.
						SQL += " AND ( ZIPCODE  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						// Starts-with: keyword 106 gives LIKE '106%' and matches only codes that
						// begin with 106.
						SQL += " AND ( ZIPCODE LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (ZIPCODE  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "')";
					}else
					{
						// This unlabeled else serves the excludes condition, and also any other
						// condition index that is not None and not one of the three above.
						SQL += " AND ( ZIPCODE NOT LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}

				}
				// Only TEL1 is tested by this block.
				if(ddlist1.SelectedIndex == (int)SearchField.Tel)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (TEL1  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (TEL1  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						// Equal compares the stored text directly, so a number typed with
						// different separators or spacing than the stored value does not match.
						SQL += " AND (TEL1  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (TEL1  NOT LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}
				}
				// Only FAX1 is tested by this block; the branches are the same four as for
				// telephone.
				if(ddlist1.SelectedIndex == (int)SearchField.Fax)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (FAX1  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (FAX1  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (FAX1  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (FAX1  NOT LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}

				}
				// Only EMAIL1 is tested. With Contains, a keyword such as sales matches any
				// address that holds that text in either the local part or the domain.
				if(ddlist1.SelectedIndex == (int)SearchField.Email)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (EMAIL1  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (EMAIL1  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (EMAIL1  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (EMAIL1 NOT  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}

				}
				// Only WEBSITE is tested; Contains is the usual choice because StartsWith and
				// Equal depend on how the stored address begins.
				if(ddlist1.SelectedIndex == (int)SearchField.Website)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (WEBSITE  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (WEBSITE  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (WEBSITE  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (WEBSITE NOT  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}

				}
				// Searches by code number. Unlike ExportHscode, the keyword is matched against
				// HscodeID itself, and the matching IDs are then looked up as CCC in Export to
				// collect BAN values.
				if(ddlist1.SelectedIndex == (int)SearchField.Hscode)
				{

					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						// Contains: keyword 8471 matches any HscodeID with 8471 anywhere in it,
						// not only at the start.
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						// Starts-with gives a prefix filter like the top code dropdown's. It goes
						// through CDHSCODE, so only CCC values that are listed there as HscodeID
						// count.
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						// Equal keeps companies with at least one Export row whose CCC is exactly
						// this HscodeID.
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "' ))))";
					}else
					{
						// Excludes removes every company that has any Export row whose code
						// contains the keyword.
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%' ))))";
					}

				}
				// BAN is tested on CDBASIC directly as text, with no subquery.
				if(ddlist1.SelectedIndex == (int)SearchField.BanNo)
				{
					if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						// Contains on BAN: keyword 123 matches any BAN holding that digit run
						// anywhere in it.
						SQL += " AND (BAN  LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (BAN  LIKE '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}else if(ddlistcondition1.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						// Equal picks the one company whose BAN is exactly the keyword.
						SQL += " AND (BAN  = '" + EscapeSql(txt_KeyWord1.Text.Trim()) + "')";
					}else
					{
						// Excludes drops rows whose BAN contains the keyword anywhere.
						SQL += " AND (BAN  NOT LIKE '%" + EscapeSql(txt_KeyWord1.Text.Trim()) + "%')";
					}
				}
			}

			// Row two repeats row one's table of fields and conditions against ddlist2,
			// ddlistcondition2 and txt_KeyWord2, with the same skip rule. Its clause follows row
			// one's and is joined with AND, so two rows on the same field both apply: Contains A
			// in one row and Contains B in another keep only rows that pass both tests.
			if (ddlist2.SelectedIndex != (int)SearchField.None && ddlistcondition2.SelectedIndex != (int)SearchCondition.None && txt_KeyWord2.Text.Trim() != "")
			{
				// Same description lookup through CDHSCODE and Export as in row one, reading the
				// second keyword box.
				if(ddlist2.SelectedIndex == (int)SearchField.ExportHscode)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' OR Desc_Eng  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' OR Desc_Eng LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' OR Desc_Eng = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' ))))";
					}else//不包含
					{

						// Excludes here also works by BAN, so one matching Export row removes the
						// company from the whole result.
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' OR Desc_Eng LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' ))))";
					}

				}
				// Company name in row two: the same OR and AND-NOT layout over CHCOMPANY and
				// ENCOMPANY.
				if(ddlist2.SelectedIndex == (int)SearchField.CompanyName)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHCOMPANY  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' OR ENCOMPANY  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHCOMPANY  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' OR ENCOMPANY  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHCOMPANY  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' OR ENCOMPANY  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHCOMPANY  NOT LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' AND ENCOMPANY  NOT LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}
				// Export value in row two builds the same range clause for every condition, and
				// NOT IN only for excludes. For keyword 500, an Export row qualifies when '500'
				// lies between its EXPVAL_START and EXPVAL_END as the database compares them.
				if(ddlist2.SelectedIndex == (int)SearchField.ExportValue)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' <= EXPVAL_END))";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' <= EXPVAL_END))";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' <= EXPVAL_END))";
					}else//不包含
					{
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' <= EXPVAL_END))";
					}

				}
				// CEO name in row two, over CHEXEC and ENEXEC.
				if(ddlist2.SelectedIndex == (int)SearchField.CeoName)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHEXEC  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' OR ENEXEC  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHEXEC  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' OR ENEXEC  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHEXEC  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' OR ENEXEC  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHEXEC NOT LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' AND ENEXEC NOT  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}
				if(ddlist2.SelectedIndex == (int)SearchField.Address)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHADD  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' OR ENADD  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHADD  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' OR ENADD  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHADD  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' OR ENADD  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHADD NOT LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' AND ENADD NOT LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}
				// Single-column fields in row two start here; the zip, telephone, fax, email and
				// website blocks differ only in the column named.
				if(ddlist2.SelectedIndex == (int)SearchField.Zip)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain){//包含
						SQL += " AND ( ZIPCODE  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( ZIPCODE LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (ZIPCODE  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "')";
					}else
					{
						SQL += " AND ( ZIPCODE NOT LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}

				}
				if(ddlist2.SelectedIndex == (int)SearchField.Tel)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (TEL1  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (TEL1  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (TEL1  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (TEL1  NOT LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}
				if(ddlist2.SelectedIndex == (int)SearchField.Fax)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (FAX1  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (FAX1  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (FAX1  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (FAX1  NOT LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}

				}
				if(ddlist2.SelectedIndex == (int)SearchField.Email)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (EMAIL1  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (EMAIL1  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (EMAIL1  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (EMAIL1 NOT  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}

				}
				if(ddlist2.SelectedIndex == (int)SearchField.Website)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (WEBSITE  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (WEBSITE  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (WEBSITE  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (WEBSITE NOT  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}

				}
				// Code-number search in row two, matching HscodeID in CDHSCODE rather than the
				// descriptions.
				if(ddlist2.SelectedIndex == (int)SearchField.Hscode)
				{

					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "' ))))";
					}else
					{
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%' ))))";
					}

				}
				// BAN in row two; a BAN Equal here and a BAN Contains in another row must both
				// hold, which can leave no rows.
				if(ddlist2.SelectedIndex == (int)SearchField.BanNo)
				{
					if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (BAN  LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (BAN  LIKE '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}else if(ddlistcondition2.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (BAN  = '" + EscapeSql(txt_KeyWord2.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (BAN  NOT LIKE '%" + EscapeSql(txt_KeyWord2.Text.Trim()) + "%')";
					}
				}
			}

			// Row three has the same structure as rows one and two, reading ddlist3,
			// ddlistcondition3 and txt_KeyWord3. The five rows each hold their own copy of every
			// clause, so a change to one field's SQL has to be made in all five rows to keep them
			// consistent.
			if (ddlist3.SelectedIndex != (int)SearchField.None && ddlistcondition3.SelectedIndex != (int)SearchCondition.None && txt_KeyWord3.Text.Trim() != "")
			{
				// Description lookup for row three; it matches Desc_Chi and Desc_Eng together.
				if(ddlist3.SelectedIndex == (int)SearchField.ExportHscode)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' OR Desc_Eng  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' OR Desc_Eng LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' OR Desc_Eng = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' ))))";
					}else//不包含
					{

						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' OR Desc_Eng LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' ))))";
					}

				}
				if(ddlist3.SelectedIndex == (int)SearchField.CompanyName)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHCOMPANY  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' OR ENCOMPANY  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHCOMPANY  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' OR ENCOMPANY  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHCOMPANY  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' OR ENCOMPANY  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHCOMPANY  NOT LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' AND ENCOMPANY  NOT LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}
				// Export value for row three; the same range test is built for contains,
				// starts-with and equal.
				if(ddlist3.SelectedIndex == (int)SearchField.ExportValue)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' <= EXPVAL_END))";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' <= EXPVAL_END))";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' <= EXPVAL_END))";
					}else//不包含
					{
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' <= EXPVAL_END))";
					}

				}
				if(ddlist3.SelectedIndex == (int)SearchField.CeoName)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHEXEC  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' OR ENEXEC  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHEXEC  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' OR ENEXEC  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHEXEC  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' OR ENEXEC  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHEXEC NOT LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' AND ENEXEC NOT  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}
				if(ddlist3.SelectedIndex == (int)SearchField.Address)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHADD  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' OR ENADD  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHADD  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' OR ENADD  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHADD  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' OR ENADD  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHADD NOT LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' AND ENADD NOT LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}
				// Zip in row three: a single column, so excludes is one NOT LIKE.
				if(ddlist3.SelectedIndex == (int)SearchField.Zip)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain){//包含
						SQL += " AND ( ZIPCODE  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( ZIPCODE LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (ZIPCODE  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "')";
					}else
					{
						SQL += " AND ( ZIPCODE NOT LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}

				}
				if(ddlist3.SelectedIndex == (int)SearchField.Tel)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (TEL1  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (TEL1  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (TEL1  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (TEL1  NOT LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}
				if(ddlist3.SelectedIndex == (int)SearchField.Fax)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (FAX1  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (FAX1  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (FAX1  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (FAX1  NOT LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}

				}
				if(ddlist3.SelectedIndex == (int)SearchField.Email)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (EMAIL1  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (EMAIL1  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (EMAIL1  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (EMAIL1 NOT  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}

				}
				if(ddlist3.SelectedIndex == (int)SearchField.Website)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (WEBSITE  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (WEBSITE  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (WEBSITE  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (WEBSITE NOT  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}

				}
				// Code-number search for row three, through CDHSCODE and Export.
				if(ddlist3.SelectedIndex == (int)SearchField.Hscode)
				{

					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "' ))))";
					}else
					{
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%' ))))";
					}

				}
				// BAN test for row three, directly on CDBASIC.
				if(ddlist3.SelectedIndex == (int)SearchField.BanNo)
				{
					if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (BAN  LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (BAN  LIKE '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}else if(ddlistcondition3.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (BAN  = '" + EscapeSql(txt_KeyWord3.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (BAN  NOT LIKE '%" + EscapeSql(txt_KeyWord3.Text.Trim()) + "%')";
					}
				}
			}

			// Row four reads ddlist4, ddlistcondition4 and txt_KeyWord4 and is skipped unless
			// field, condition and trimmed keyword are all set. A blank keyword with a field and
			// condition chosen adds nothing, so it cannot be used to search for empty columns.
			if (ddlist4.SelectedIndex != (int)SearchField.None && ddlistcondition4.SelectedIndex != (int)SearchCondition.None && txt_KeyWord4.Text.Trim() != "")
			{
				// Description lookup for row four.
				if(ddlist4.SelectedIndex == (int)SearchField.ExportHscode)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' OR Desc_Eng  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' OR Desc_Eng LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' OR Desc_Eng = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' ))))";
					}else//不包含
					{

						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' OR Desc_Eng LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' ))))";
					}

				}
				if(ddlist4.SelectedIndex == (int)SearchField.CompanyName)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHCOMPANY  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' OR ENCOMPANY  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHCOMPANY  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' OR ENCOMPANY  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHCOMPANY  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' OR ENCOMPANY  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHCOMPANY  NOT LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' AND ENCOMPANY  NOT LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}
				// Export value for row four; excludes becomes NOT IN over the same range test.
				if(ddlist4.SelectedIndex == (int)SearchField.ExportValue)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' <= EXPVAL_END))";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' <= EXPVAL_END))";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' <= EXPVAL_END))";
					}else//不包含
					{
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' <= EXPVAL_END))";
					}

				}
				if(ddlist4.SelectedIndex == (int)SearchField.CeoName)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHEXEC  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' OR ENEXEC  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHEXEC  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' OR ENEXEC  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHEXEC  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' OR ENEXEC  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHEXEC NOT LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' AND ENEXEC NOT  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}
				if(ddlist4.SelectedIndex == (int)SearchField.Address)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHADD  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' OR ENADD  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHADD  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' OR ENADD  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHADD  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' OR ENADD  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHADD NOT LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' AND ENADD NOT LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}
				// Zip in row four.
				if(ddlist4.SelectedIndex == (int)SearchField.Zip)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain){//包含
						SQL += " AND ( ZIPCODE  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( ZIPCODE LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (ZIPCODE  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "')";
					}else
					{
						SQL += " AND ( ZIPCODE NOT LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}

				}
				if(ddlist4.SelectedIndex == (int)SearchField.Tel)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (TEL1  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (TEL1  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (TEL1  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (TEL1  NOT LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}
				if(ddlist4.SelectedIndex == (int)SearchField.Fax)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (FAX1  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (FAX1  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (FAX1  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (FAX1  NOT LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}

				}
				if(ddlist4.SelectedIndex == (int)SearchField.Email)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (EMAIL1  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (EMAIL1  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (EMAIL1  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (EMAIL1 NOT  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}

				}
				if(ddlist4.SelectedIndex == (int)SearchField.Website)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (WEBSITE  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (WEBSITE  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (WEBSITE  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (WEBSITE NOT  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}

				}
				// Code-number search for row four.
				if(ddlist4.SelectedIndex == (int)SearchField.Hscode)
				{

					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "' ))))";
					}else
					{
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%' ))))";
					}

				}
				// BAN test for row four.
				if(ddlist4.SelectedIndex == (int)SearchField.BanNo)
				{
					if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (BAN  LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (BAN  LIKE '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}else if(ddlistcondition4.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (BAN  = '" + EscapeSql(txt_KeyWord4.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (BAN  NOT LIKE '%" + EscapeSql(txt_KeyWord4.Text.Trim()) + "%')";
					}
				}
			}

			// Row five is the last criterion row, reading ddlist5, ddlistcondition5 and
			// txt_KeyWord5. After it no more clauses are added, so at most five keyword criteria
			// plus the code dropdown can be combined.
			if (ddlist5.SelectedIndex != (int)SearchField.None && ddlistcondition5.SelectedIndex != (int)SearchCondition.None && txt_KeyWord5.Text.Trim() != "")
			{
				// Description lookup for row five.
				if(ddlist5.SelectedIndex == (int)SearchField.ExportHscode)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' OR Desc_Eng  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' OR Desc_Eng LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{

						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' OR Desc_Eng = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' ))))";
					}else//不包含
					{

						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( Desc_Chi  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' OR Desc_Eng LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' ))))";
					}

				}
				if(ddlist5.SelectedIndex == (int)SearchField.CompanyName)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHCOMPANY  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' OR ENCOMPANY  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHCOMPANY  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' OR ENCOMPANY  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHCOMPANY  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' OR ENCOMPANY  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHCOMPANY  NOT LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' AND ENCOMPANY  NOT LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}
				// Export value for row five.
				if(ddlist5.SelectedIndex == (int)SearchField.ExportValue)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' <= EXPVAL_END))";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' <= EXPVAL_END))";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' <= EXPVAL_END))";
					}else//不包含
					{
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' >= EXPVAL_START AND '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' <= EXPVAL_END))";
					}

				}
				if(ddlist5.SelectedIndex == (int)SearchField.CeoName)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHEXEC  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' OR ENEXEC  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHEXEC  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' OR ENEXEC  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHEXEC  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' OR ENEXEC  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHEXEC NOT LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' AND ENEXEC NOT  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}
				if(ddlist5.SelectedIndex == (int)SearchField.Address)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (CHADD  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' OR ENADD  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (CHADD  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' OR ENADD  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (CHADD  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' OR ENADD  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "')";
					}else//不包含
					{
						SQL += " AND (CHADD NOT LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' AND ENADD NOT LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}
				// Zip in row five.
				if(ddlist5.SelectedIndex == (int)SearchField.Zip)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain){//包含
						SQL += " AND ( ZIPCODE  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( ZIPCODE LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (ZIPCODE  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "')";
					}else
					{
						SQL += " AND ( ZIPCODE NOT LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}

				}
				if(ddlist5.SelectedIndex == (int)SearchField.Tel)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (TEL1  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (TEL1  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (TEL1  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (TEL1  NOT LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}
				if(ddlist5.SelectedIndex == (int)SearchField.Fax)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (FAX1  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (FAX1  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (FAX1  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (FAX1  NOT LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}

				}
				if(ddlist5.SelectedIndex == (int)SearchField.Email)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (EMAIL1  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (EMAIL1  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (EMAIL1  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (EMAIL1 NOT  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}

				}
				if(ddlist5.SelectedIndex == (int)SearchField.Website)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (WEBSITE  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (WEBSITE  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (WEBSITE  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (WEBSITE NOT  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}

				}
				// Code-number search for row five.
				if(ddlist5.SelectedIndex == (int)SearchField.Hscode)
				{

					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' ))))";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND ( BAN IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "' ))))";
					}else
					{
						SQL += " AND ( BAN NOT IN  ( SELECT BAN FROM EXPORT WHERE CCC IN ( SELECT HscodeID FROM CDHSCODE WHERE ( HscodeID  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%' ))))";
					}

				}
				// BAN test for row five.
				if(ddlist5.SelectedIndex == (int)SearchField.BanNo)
				{
					if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Contain)//包含
					{
						SQL += " AND (BAN  LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.StartsWith)//起始於
					{
						SQL += " AND (BAN  LIKE '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}else if(ddlistcondition5.SelectedIndex == (int)SearchCondition.Equal)//等於
					{
						SQL += " AND (BAN  = '" + EscapeSql(txt_KeyWord5.Text.Trim()) + "')";
					}else
					{
						SQL += " AND (BAN  NOT LIKE '%" + EscapeSql(txt_KeyWord5.Text.Trim()) + "%')";
					}
				}
			}
			// Example: with no code selected, row one set to CompanyName, Contains, Acme, and row
			// two set to Zip, StartsWith, 10, the result is the base string followed by AND
			// (CHCOMPANY LIKE '%K%' OR ENCOMPANY LIKE '%K%') AND ( ZIPCODE LIKE 'Z%'). Here K and
			// Z stand for EscapeSql applied to the two trimmed keywords.
			return SQL;
		}


	}
}
