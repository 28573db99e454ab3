/*
 * End-to-end tests drive the mail admin pages over HTTP through a Site fixture, which starts the
 * server once for the whole class. Each test makes its own types and mailboxes under fresh random
 * names, so tests need no cleanup and don't meet each other's rows. Results are read out of the
 * returned HTML with regular expressions, which rely on the rendered control IDs and link formats.
 */
using System.Text.RegularExpressions;
using Xunit;

public class PageTests : IClassFixture<Site> {
    readonly Site site;

    public PageTests(Site site) {
        this.site = site;
    }

    /// <summary>
    /// Returns every TypeInfo link in the HTML; the paging test treats these as the listed rows.
    /// </summary>
    static string[] Rows(string page) => Regex.Matches(page, "TypeInfo.aspx\\?Type=\\d+").Select(m => m.Value).ToArray();

    /// <summary>
    /// Gives an empty string when the Nowpage control is missing or empty.
    /// </summary>
    static string Nowpage(string page) => Regex.Match(page, "id=\"ctl00_Main_Nowpage\">(\\d*)<").Groups[1].Value;

    [Fact]
    public void MailTypeAddsATypeAndRenamesIt() {
        var name = Site.NewName();
        var id = site.AddType(name);
        // With Type in the query string, the page loads that type's name into the text box.
        var page = site.Get("MailType.aspx?Type=" + id);
        Assert.Contains("value=\"" + name + "\"", page);
        var renamed = Site.NewName();
        // Posting back the loaded page keeps its view state, so this save is an edit; the ID
        // lookup then proves the row kept its ID.
        Assert.Contains("修改成功", site.Post("MailType.aspx?Type=" + id, page, ("tbxTypeName", renamed), ("Button1", "保存")));
        Assert.Equal(id, site.TypeId(renamed));
    }

    [Fact]
    public void MailSetAddsAndEditsAMailboxThatTypeInfoLists() {
        var type = site.AddType(Site.NewName());
        var name = Site.NewName();
        var id = site.AddMailbox(type, name);
        var page = site.Get("MailSet.aspx?ID=" + id);
        Assert.Contains("value=\"" + name + "@example.com\"", page);
        var edited = Site.NewName();
        Assert.Contains("修改成功", site.Post("MailSet.aspx?ID=" + id, page, ("tbxUserName", edited), ("tbxUserMail", edited + "@example.org"), ("Type", type.ToString()), ("Button1", "保存")));
        var list = site.Get("TypeInfo.aspx?Type=" + type);
        Assert.Contains(edited + "</td><td>" + edited + "@example.org", list);
        // The old name must be gone, so the edit changed the row in place rather than adding one.
        Assert.DoesNotContain(name, list);
    }

    [Fact]
    public void MailSetRefusesNoTypeAndAMalformedAddress() {
        var type = site.AddType(Site.NewName());
        var name = Site.NewName();
        var page = site.Get("MailSet.aspx");
        // Type 0 means no category was chosen, and the page must refuse it with an alert.
        Assert.Contains("alert('请选择分类！')", site.Post("MailSet.aspx", page, ("tbxUserName", name), ("tbxUserMail", name + "@example.com"), ("Type", "0"), ("Button1", "保存")));
        // An address like name@example, with no domain suffix, must be refused as malformed.
        Assert.Contains("alert('您输入的邮箱不合法！')", site.Post("MailSet.aspx", page, ("tbxUserName", name), ("tbxUserMail", name + "@example"), ("Type", type.ToString()), ("Button1", "保存")));
        // Neither refusal may have stored the mailbox, under type 0 or under the real type.
        Assert.DoesNotContain(name, site.Get("TypeInfo.aspx?Type=0"));
        Assert.DoesNotContain(name, site.Get("TypeInfo.aspx?Type=" + type));
    }

    [Fact]
    public void TypeSetAppliesThePostedPageSizeAndPage() {
        site.AddType(Site.NewName());
        site.AddType(Site.NewName());
        // Posting txtPage=1 as the event target sets one row per page; the two types just added
        // ensure there is a second page.
        var first = site.Post("TypeSet.aspx", site.Get("TypeSet.aspx"), ("__EVENTTARGET", "ctl00$Main$txtPage"), ("txtPage", "1"));
        Assert.Single(Rows(first));
        Assert.Equal("1", Nowpage(first));
        // Choosing 2 in DropDownList1 moves to page two, whose single row must differ from page
        // one's.
        var second = site.Post("TypeSet.aspx", first, ("__EVENTTARGET", "ctl00$Main$DropDownList1"), ("txtPage", "1"), ("DropDownList1", "2"));
        Assert.Equal("2", Nowpage(second));
        Assert.NotEqual(Rows(first).Single(), Rows(second).Single());
    }

    [Fact]
    public void TypeSetDeletesATypeWithItsMailboxesAndAnEmptyType() {
        var full = site.AddType(Site.NewName());
        var mailbox = Site.NewName();
        site.AddMailbox(full, mailbox);
        var empty = site.AddType(Site.NewName());
        foreach (var id in new[] { full, empty }) {
            // txtPage=9999 asks for a page size large enough to list every type, as Site.TypeId
            // also relies on.
            var page = site.Get("TypeSet.aspx?txtPage=9999");
            // Takes the delete control's postback target from the HTML-escaped __doPostBack call
            // on the line after the type's link.
            var delete = Regex.Match(page, "Type=" + id + "'>[^\\n]*\\n.*?__doPostBack\\(&#39;([^&]+)&#39;").Groups[1].Value;
            site.Post("TypeSet.aspx?txtPage=9999", page, ("__EVENTTARGET", delete));
            Assert.DoesNotContain("TypeInfo.aspx?Type=" + id + "'", site.Get("TypeSet.aspx?txtPage=9999"));
        }
        // The deleted type's mailbox must no longer be listed under it.
        Assert.DoesNotContain(mailbox, site.Get("TypeInfo.aspx?Type=" + full));
    }
}
