/*
 * Fetches the data-binding sample pages through Browser and checks their HTML against the seeded
 * customer and order rows. Plain pages are read with one Get. The two detail pages are walked
 * through postbacks, and each response becomes the form for the next PostBack, so view state and
 * hidden fields carry from one step to the next. Options cuts out one select list's inner HTML, so
 * the assertions see only that list's options.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    // 090's pages at http://localhost/WebFormsBinding/ (./run web), reading the SQL Server stand-in's seed (./run sql).
    [Collection("SQL Server")]
    public class WebFormsBindingTests
    {
        /// <summary>
        /// Relative to Browser.Host, so Get resolves it to the site root plus this folder, and page
        /// names are appended to it.
        /// </summary>
        const string Url = "WebFormsBinding/";

        // Posts the form as the page's __doPostBack script does: the control's name in __EVENTTARGET.
        static string PostBack(Browser browser, string page, string target, params string[] fields)
        {
            // Browser.Submit sends every hidden input with its value, so the target reaches the
            // server by filling the empty __EVENTTARGET value in the page text before submitting.
            // If the field already holds a value or is written another way, the replace does
            // nothing and the post names no target.
            return browser.Submit(page.Replace("id=\"__EVENTTARGET\" value=\"\"", "id=\"__EVENTTARGET\" value=\"" + target + "\""), fields);
        }

        static string Options(string page, string list)
        {
            // Non-greedy and Singleline: the capture spans newlines but stops at the first
            // </select> after the list's opening tag. An id not on the page yields an empty
            // string.
            return Regex.Match(page, "id=\"" + list + "\">(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
        }

        [Fact]
        public void SimpleBindingShowsFieldsAndFunctions()
        {
            string page = new Browser().Get(Url + "SimpleBinding.aspx");
            // The match is exact, so the page must separate these lines with \n, not \r\n.
            Assert.Contains("Width: 30<br>\nHeight: 30<br>\nColor: Red<br>\nThis came from a bound function call<br>", page);
            Assert.Matches("<div id=\"pnlText\">\\s*This is inside a panel\\s*</div>", page);
        }

        [Theory]
        [InlineData("DataGrid.aspx", "<td>ANATR</td><td>Ana Trujillo Emparedados y helados</td><td>Ana Trujillo</td>")]
        [InlineData("DataListDemo.aspx", "<td>ANATR: Ana Trujillo Emparedados y helados, Ana Trujillo, México D.F.</td>")]
        [InlineData("RepeaterDemo.aspx", "<tr><td>ANATR</td><td>Ana Trujillo Emparedados y helados</td><td>Ana Trujillo</td><td>México D.F.</td></tr>")]
        public void ListsShowSeededCustomers(string view, string row)
        {
            string page = new Browser().Get(Url + view);
            Assert.Contains(row, page);
            // Each of these ids must start some cell, which shows the list holds more than the one
            // row matched in full above.
            foreach (string id in new[] { "ALFKI", "ANTON", "AROUT", "BERGS", "BLAUS", "BLONP", "BOLID" })
                Assert.Contains("<td>" + id, page);
        }

        [Fact]
        public void HeaderDetailShowsSelectedCustomersOrders()
        {
            var browser = new Browser();
            string page = browser.Get(Url + "HeaderDetail.aspx");
            // Before any selection the orders grid is not rendered at all.
            Assert.DoesNotContain("id=\"dgOrders\"", page);
            // Finds the postback target of the Select link in the AROUT row. The href is
            // HTML-encoded, so the quotes around the control name appear as &#39;, and the capture
            // stops at the first &.
            string select = Regex.Match(page, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">Select</a></td><td>AROUT<").Groups[1].Value;

            page = PostBack(browser, page, select);
            // The greeting is written ahead of the <html> tag, so it starts the response.
            Assert.StartsWith("You selected Thomas Hardy<html>", page);
            string orders = Regex.Match(page, "id=\"dgOrders\".*?</table>", RegexOptions.Singleline).Value;
            // Collects every cell of the orders grid in document order: header texts first, then
            // the single order row. An extra order or column makes the sequences unequal.
            Assert.Equal(new[] { "OrderID", "EmployeeName", "10355", "Steven Buchanan" },
                Regex.Matches(orders, "<td>([^<]*)</td>").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void CascadeDetailListsOrdersThenProducts()
        {
            var browser = new Browser();
            string page = browser.Get(Url + "CascadeDetail.aspx");
            Assert.Contains("<option value=\"ALFKI\">Maria Anders</option>", Options(page, "lstCustomers"));
            // The orders list stays empty until a customer is posted.
            Assert.DoesNotContain("<option", Options(page, "lstOrders"));

            // Targets the customer list as its change event would, with ALFKI as the posted
            // selection.
            page = PostBack(browser, page, "lstCustomers", "lstCustomers=ALFKI");
            Assert.Equal(new[] { "10643", "10692", "10702" },
                Regex.Matches(Options(page, "lstOrders"), "value=\"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.DoesNotContain("<option", Options(page, "lstOrderDetails"));

            // Both selections are posted, as the form would send them, with the order list now as
            // the target.
            page = PostBack(browser, page, "lstOrders", "lstCustomers=ALFKI", "lstOrders=10702");
            // Anchored at both ends with only whitespace between options, so the details list must
            // hold exactly these two products, with the first one selected.
            Assert.Matches("^\\s*<option selected=\"selected\" value=\"3\">Aniseed Syrup</option>\\s*<option value=\"7\">Tofu</option>\\s*$",
                Options(page, "lstOrderDetails"));
        }
    }
}
