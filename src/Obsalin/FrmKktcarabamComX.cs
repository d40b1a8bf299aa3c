/*
 * Collects leads from a directory site. Start copies the keyword and runs Collect on a background
 * task, which may log in, pages through search results gathering user links up to
 * Session.TargetLimit, and then fetches each user's JSON, filtering and formatting it before
 * inserting or updating it in Session.Results. The background task and the UI thread share
 * Session: Results and Logs are locked while written or copied, and display refreshes go to the UI
 * thread through BeginInvoke. Clearing Session.IsProcessing, as closing the form does, makes
 * Collect return after its current wait. Counts carry over between runs until ResetCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using Newtonsoft.Json;

namespace Obsalin
{
    public partial class FrmKktcarabamComX : Form
    {
        /// <summary>
        /// Shared with the settings dialog and the tests; Collect and ShowData lock on this object
        /// while touching its lists.
        /// </summary>
        public AppSession Session;
        private readonly Random Rnd = new Random();

        /// <summary>
        /// Both session arguments come from the account code, with fresh settings; ShowData binds
        /// the still empty lists at once.
        /// </summary>
        public FrmKktcarabamComX(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Session = new AppSession(account.Code, account.Code, new AppSettings());
            ShowData();
        }

        public void Start()
        {
            // INDONETWORK_URL overrides the site, and the tests point it at a local server; the
            // trailing slash is trimmed so paths such as "/login" can be appended.
            string site = (Environment.GetEnvironmentVariable("INDONETWORK_URL") ?? "https://www.indonetwork.co.id").TrimEnd('/');
            // The keyword is read here, on the UI thread, because Collect runs on another thread.
            Session.SearchKeyword = Keyword.Text;
            // Set before the task starts, so a caller polling IsProcessing right after Start
            // already sees the run as active.
            Session.IsProcessing = true;
            // Not awaited, so Start returns at once; Collect catches its own errors.
            Task.Run(() => Collect(site));
        }

        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowData();
        }

        private async Task Collect(string site)
        {
            AppSettings cfg = Session.Cfg;
            try
            {
                // One client with a cookie container, so cookies set by the login reply go out
                // with the search and detail requests.
                using (var http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }))
                {
                    // With no username the run goes on without logging in.
                    if (!string.IsNullOrEmpty(cfg.Username))
                    {
                        // The stored password is RSA-encrypted and is decrypted here with the same
                        // key container EncryptRSA used.
                        var form = new Dictionary<string, string> { { "username", cfg.Username }, { "password", cfg.Password.DecryptRSA("") } };
                        HttpResponseMessage login = await http.PostAsync(site + "/login", new FormUrlEncodedContent(form));
                        AddLog((login.IsSuccessStatusCode ? "Logged in as " : "Login refused for ") + cfg.Username);
                        // A refused login ends the run; the finally block still clears
                        // IsProcessing.
                        if (!login.IsSuccessStatusCode) return;
                    }

                    // Only Targets is reset per run, while Results and ListIds persist, so a
                    // second run turns repeat leads into updates.
                    Session.Targets.Clear();
                    Session.IsStopScroll = false;
                    var parser = new HtmlParser();
                    // Stops on a page with no links or when TargetLimit is reached. Example with
                    // limit 5 and two links a page: pages 1 and 2 give 4 targets, and page 3 adds
                    // 1.
                    for (Session.Page = 1; !Session.IsStopScroll && Session.Targets.Count < Session.TargetLimit; Session.Page++)
                    {
                        // Waits before every request: the list interval for the first page and the
                        // next-page interval after it.
                        if (Session.Page == 1) await Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                        else await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                        // Checked after each wait, so a stop during a wait sends no further
                        // request.
                        if (!Session.IsProcessing) return;
                        string html = await http.GetStringAsync(site + "/search?q=" + Uri.EscapeDataString(Session.SearchKeyword) + "&page=" + Session.Page);
                        var links = parser.ParseDocument(html).QuerySelectorAll("a.user");
                        // An empty page ends the loop after Page has been incremented once more.
                        Session.IsStopScroll = links.Length == 0;
                        // Take keeps Targets from ever exceeding TargetLimit.
                        foreach (var link in links.Take(Session.TargetLimit - Session.Targets.Count))
                        {
                            string href = link.GetAttribute("href");
                            // The id is the text after the last slash: "/user/101" gives id "101"
                            // and the url site + "/user/101".
                            Session.Targets.Add(new LeadTarget { Id = href.Substring(href.LastIndexOf('/') + 1), Url = site + href });
                        }
                        AddLog(string.Format("Page {0}: {1} users", Session.Page, links.Length));
                    }

                    // One blocked fragment per line, trimmed and with blanks dropped; a target is
                    // blocked if its full URL contains any fragment.
                    string[] blockedUrls = cfg.FilterUrls.Split("\n", StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s != "").ToArray();
                    // Comma-separated prefixes; when the list is empty, no prefix check applies.
                    string[] initials = cfg.FilterPhoneInitial.Split(",", StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
                    foreach (LeadTarget target in Session.Targets)
                    {
                        // Blocked targets cost no wait and no request but still count as ignored.
                        if (blockedUrls.Any(target.Url.Contains))
                        {
                            Ignore("Blocked " + target.Url);
                            continue;
                        }
                        await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                        if (!Session.IsProcessing) return;
                        // A failed request or unexpected JSON throws, and the catch below ends the
                        // whole run.
                        IndonetworkUserData user = JsonConvert.DeserializeObject<IndonetworkUser>(await http.GetStringAsync(site + "/api/users/" + target.Id)).data;
                        var lead = new Lead { Id = user.id.ToString(), Name = user.name, Phone = FormatPhone(user.phone, cfg.PhoneFormat), Address = user.showroom_address?.addressLine1, City = user.showroom_address?.city, Url = target.Url };
                        // Prefixes are compared with the formatted phone, and a missing phone
                        // counts as "", so it fails every prefix. Example: "0812 1111 2222" with
                        // "+628xx" becomes "+6281211112222" and passes "+62812".
                        if ((cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(lead.Phone)) || (initials.Length > 0 && !initials.Any((lead.Phone ?? "").StartsWith)))
                        {
                            Ignore("Ignored " + lead.Name);
                            continue;
                        }
                        // A lead is new if its id was never seen in this session, in this run or
                        // an earlier one.
                        bool isNew = !Session.ListIds.Contains(lead.Id);
                        lock (Session)
                        {
                            if (isNew)
                            {
                                Session.ListIds.Add(lead.Id);
                                Session.Results.Add(lead);
                                Session.JmlInsert++;
                            }
                            else
                            {
                                // Replaces the earlier lead in place, so its grid row keeps its
                                // position.
                                Session.Results[Session.Results.FindIndex(r => r.Id == lead.Id)] = lead;
                                Session.JmlUpdate++;
                            }
                        }
                        AddLog((isNew ? "Inserted " : "Updated ") + lead.Name);
                    }
                    AddLog("Done");
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an HTTP error status from GetStringAsync, is logged and
                // ends the run.
                AddLog("Error: " + ex.Message);
            }
            finally
            {
                // Runs on every exit, including a stop, a refused login and an error, so pollers
                // of IsProcessing always finish.
                Session.IsProcessing = false;
                Session.SetData(Session.Results, Session.Logs);
                ShowDataLater();
            }
        }

        // The phone as the site gives it, in the chosen format: its digits less a leading 62 or 0, behind 0, 62 or +62.
        public static string FormatPhone(string phone, string format)
        {
            // Without a phone or without a chosen format, the phone is returned as given.
            if (string.IsNullOrEmpty(phone) || string.IsNullOrEmpty(format)) return phone;
            string digits = new string(phone.Where(char.IsDigit).ToArray());
            // Strips only one prefix. Example: "0812 1111 2222" gives "081211112222" and then
            // "81211112222"; format "628xx" then yields "6281211112222".
            digits = digits.StartsWith("62") ? digits.Substring(2) : digits.StartsWith("0") ? digits.Substring(1) : digits;
            return format.Replace("8xx", "") + digits;
        }

        private Task Wait(int min, int max)
        {
            // Next excludes its upper bound, hence max + 1; min 2 and max 7 give 2 to 7 whole
            // seconds. Min above max throws, which ends the run.
            return Task.Delay(Rnd.Next(min, max + 1) * 1000);
        }

        private void Ignore(string message)
        {
            Session.JmlIgnored++;
            AddLog(message);
        }

        private void AddLog(string message)
        {
            // Same lock as ShowData, which copies Logs on the UI thread.
            lock (Session) Session.Logs.Add(new Log { Time = DateTime.Now, Message = message });
            Session.LastProcess = message;
            ShowDataLater();
        }

        private void ShowDataLater()
        {
            // Without a handle, or once the form is disposed, the refresh is skipped; otherwise
            // ShowData is queued on the UI thread.
            if (IsHandleCreated && !IsDisposed) BeginInvoke(new Action(ShowData));
        }

        private void ShowData()
        {
            lock (Session)
            {
                // Binds copies, so the grid never enumerates a list the background task is
                // changing; rebinding also makes new rows show.
                GridResults.DataSource = Session.Results.ToList();
                ListLogs.DataSource = Session.Logs.ToList();
            }
            LblCount.Text = string.Format("Inserted: {0}  Updated: {1}  Ignored: {2}", Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored);
        }

        private void BtnSetting_Click(object sender, EventArgs e)
        {
            // The dialog is modal and works on this same session.
            using (var frm = new FrmIndonetworkCoIdSetting(Session)) frm.ShowDialog();
        }

        private void FrmKktcarabamComX_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets a running Collect return after its current wait.
            Session.IsProcessing = false;
        }
    }
}
