/*
 * Searches the property site in the background and turns the user of each matching ad into a
 * contact lead. Start copies the keyword into the shared AppSession and runs Run on the thread
 * pool. Run pages through the ads, keeping distinct ones up to TargetLimit, then reads each ad's
 * user and inserts, updates or ignores its lead. ShowSession then redraws the controls on the UI
 * thread.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// The plug-in's form: collects the leads of the agents whose ads match a keyword, one run at a time.
    /// </summary>
    public class FrmStarpropertyMy : Form
    {
        public readonly Account Account;
        public readonly dynamic FrmMenu;
        public readonly AppSession Session;
        public readonly TextBox TxtKeyword = new TextBox { Dock = DockStyle.Top };
        private readonly Label lblCount = new Label { Dock = DockStyle.Top };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };
        private readonly ListBox lstLogs = new ListBox { Dock = DockStyle.Bottom, Height = 150 };
        private readonly string baseUrl = Environment.GetEnvironmentVariable("STARPROPERTY_URL") ?? "https://www.starproperty.my/";
        private readonly Random random = new Random();

        public FrmStarpropertyMy(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmMenu = frmMenu;
            Session = new AppSession(account.Code, GetType().Name, new AppSettings());
            // Docking runs from the last control added back to the first: keyword box on top,
            // label under it, log list at the bottom, and the grid, added first, fills the rest.
            Controls.AddRange(new Control[] { grid, lstLogs, lblCount, TxtKeyword });
        }

        /// <summary>
        /// Starts a run in the background with the keyword in the box, unless one is in progress.
        /// </summary>
        public void Start()
        {
            if (Session.IsProcessing) return;
            Session.IsProcessing = true;
            Session.IsStopScroll = false;
            Session.SearchKeyword = TxtKeyword.Text;
            Task.Run(Run);
        }

        /// <summary>
        /// Ends a run in progress at its next step; the form itself stays in the host's template form.
        /// </summary>
        public new void Close()
        {
            // This hides Form.Close instead of overriding it, so a call through a Form reference
            // still closes the form; Run checks the flag before each page and each user read.
            Session.IsStopScroll = true;
        }

        public void ResetCount()
        {
            Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
            ShowSession();
        }

        private async Task Run()
        {
            AppSession s = Session;
            AppSettings cfg = s.Cfg;
            // Run edits copies; the session gets them only through SetData below, so the grid
            // shows nothing of a run until it ends.
            var results = new List<Lead>(s.Results);
            var logs = new List<Log>(s.Logs);
            void Step(string message)
            {
                s.LastProcess = message;
                logs.Add(new Log { Time = DateTime.Now, Message = message });
            }
            try
            {
                s.Targets = new List<LeadTarget>();
                // Example: with two ads a page and five matches, pages 1 to 3 give 2, 2 and 1 ads;
                // page 4 comes back empty and breaks the loop with Page at 4.
                for (s.Page = 1; s.Targets.Count < s.TargetLimit && !s.IsStopScroll; s.Page++)
                {
                    if (s.Page > 1) await Pause(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                    await Pause(cfg.IntervalListMin, cfg.IntervalListMax);
                    Step("Reading page " + s.Page);
                    var ads = (JArray)JObject.Parse(Get("api/ads?q=" + Uri.EscapeDataString(s.SearchKeyword) + "&page=" + s.Page))["data"];
                    if (ads.Count == 0) break;
                    foreach (JToken ad in ads)
                    {
                        // Duplicates are dropped by ad id only, so two ads of one user give two
                        // targets, and the second counts as an update.
                        if (s.Targets.Count < s.TargetLimit && !s.Targets.Exists(t => t.Id == (string)ad["id"]))
                            s.Targets.Add(new LeadTarget { Id = (string)ad["id"], Title = (string)ad["title"], Url = (string)ad["url"], UserId = (string)ad["user_id"] });
                    }
                }
                foreach (LeadTarget target in s.Targets)
                {
                    await Pause(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                    if (s.IsStopScroll) break;
                    Step("Reading user " + target.UserId);
                    StarpropertyUserData user;
                    try
                    {
                        user = JsonConvert.DeserializeObject<StarpropertyUser>(Get("api/users/" + target.UserId)).data;
                    }
                    catch (WebException e) when ((e.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
                    {
                        Step("Unknown user " + target.UserId);
                        continue;
                    }
                    var lead = new Lead { Id = user.id, Name = user.name, Phone = user.phone, Url = target.Url };
                    // Relies on ListIds holding the ids in the same order as the results, so the
                    // position found is the lead's slot.
                    int index = s.ListIds.IndexOf(user.id.ToString());
                    // Checked first: a user without a phone is ignored even when already stored,
                    // leaving the stored lead as it was.
                    if (cfg.IsSaveOnlyHasPhone && !user.has_phone)
                        s.JmlIgnored++;
                    else if (index >= 0)
                    {
                        results[index] = lead;
                        s.JmlUpdate++;
                    }
                    else
                    {
                        s.ListIds.Add(user.id.ToString());
                        results.Add(lead);
                        s.JmlInsert++;
                    }
                }
                Step(s.IsStopScroll ? "Stopped" : "Done");
            }
            catch (Exception e)
            {
                Step("Site failed: " + e.Message);
            }
            // SetData runs before IsProcessing is cleared, so a caller polling that flag finds the
            // results in place.
            s.SetData(results, logs);
            s.IsProcessing = false;
            ShowSession();
        }

        private Task Pause(int min, int max)
        {
            // Next excludes its upper bound, hence max + 1: with 2 and 5 the pause is 2 to 5 whole
            // seconds.
            return Task.Delay(random.Next(min, max + 1) * 1000);
        }

        private string Get(string path)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                return client.DownloadString(new Uri(new Uri(baseUrl), path));
        }

        private void ShowSession()
        {
            if (!IsHandleCreated) return;
            BeginInvoke((Action)(() =>
            {
                grid.DataSource = Session.Results.ToList();
                lstLogs.DataSource = Session.Logs.Select(l => l.Time.ToString("HH:mm:ss ") + l.Message).ToList();
                lblCount.Text = $"Insert: {Session.JmlInsert}  Update: {Session.JmlUpdate}  Ignored: {Session.JmlIgnored}";
            }));
        }
    }
}
