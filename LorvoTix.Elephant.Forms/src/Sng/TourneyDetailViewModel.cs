/*
 * Holds the tourney list and the selected tourney and hand for the SNG detail view. Tourneys are
 * loaded from a TourneyRepository when the model is outdated, and the hands of the selected
 * tourney are refreshed on a background worker. Selections are debounced: each click raises
 * UpdatingProperty and restarts a timer, and only when the timer elapses undisturbed is
 * CurrentHand announced or a hand refresh started. Refresh results carry the tourney id, so only
 * the most recently started refresh announces CurrentTourney. The three getters call RefreshModel,
 * so reading any of them can reload the list first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using LorvoTix.Elephant.Forms.Properties;
using LorvoTix.Elephant.Forms.Sng.View;
using LorvoTix.Elephant.NHibernate.Repositories;
using LorvoTix.Elephant.Parser;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Elephant.PokerHand.Analysis.WinningHand;
using LorvoTix.Utility.View;
using Timer = System.Timers.Timer;

namespace LorvoTix.Elephant.Forms.Sng
{
    /// <summary>
    /// Tourney単位のローデータを格納するTourneyDetailViewModel。
    /// </summary>
    public class TourneyDetailViewModel : OutdatedViewModel, IDisposable
    {
        #region フィールド

        /// <summary>
        /// Debounces tourney selection, and its Elapsed handler starts the hand refresh; it is also
        /// the lock object used when restarting it.
        /// </summary>
        private Timer tourneyClickDelayTimer;

        /// <summary>
        /// Debounces hand selection before CurrentHand is announced; it is also the lock object
        /// used when restarting it.
        /// </summary>
        private Timer handClickDelayTimer;

        /// <summary>
        /// Id of the tourney whose refresh started most recently, or empty once that refresh has
        /// been announced.
        /// </summary>
        private string refreshingTourney;

        /// <summary>
        /// Guards refreshingTourney between the worker threads and the completion handlers.
        /// </summary>
        private object refreshingTourneySync;

        /// <summary>
        /// Serializes RefreshHands calls so two refresh workers of this instance never load hands
        /// at the same time.
        /// </summary>
        private object currentTourneySync;

        /// <summary>
        /// Guards the assignment of allTourneys during a reload.
        /// </summary>
        private object allTourneysSync;

        private ICollection<Tourney> allTourneys;

        private Tourney currentTourney;

        private Hand currentHand;

        private BackgroundWorker retrieveTourneysWorker;

        private BackgroundWorker refreshHandsWorker;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Initializes a new instance of the <see cref="TourneyDetailViewModel"/> class.
        /// </summary>
        public TourneyDetailViewModel()
            : this(250)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TourneyDetailViewModel"/> class.
        /// </summary>
        /// <param name="clickDelay">The click delay.</param>
        public TourneyDetailViewModel(double clickDelay)
        {
            // The repository loads tourneys and their hands using the shared parser and
            // winning-hand evaluator factories.
            TourneyRepository = new TourneyRepository(
                ParserFactory.Instance,
                WinningHandEvaluatorFactory.Instance);
            currentTourneySync = new object();
            refreshingTourneySync = new object();
            allTourneysSync = new object();
            refreshingTourney = string.Empty;
            // Both timers use the same delay in milliseconds, 250 by default.
            tourneyClickDelayTimer = new Timer(clickDelay);
            handClickDelayTimer = new Timer(clickDelay);
            // System.Timers.Timer repeats by default and fires on a pool thread, so the handler
            // stops it first to fire once per burst of clicks.
            tourneyClickDelayTimer.Elapsed += (sender, e) =>
                {
                    tourneyClickDelayTimer.Stop();
                    StartNewRefreshProcess();
                };
            handClickDelayTimer.Elapsed += (sender, e) =>
                {
                    handClickDelayTimer.Stop();
                    InvokePropertyChanged("CurrentHand");
                };
        }

        #endregion

        #region イベント

        /// <summary>
        /// プロパティの更新が始まる前に発生する。
        /// </summary>
        public event PropertyChangingEventHandler UpdatingProperty;

        #endregion

        #region プロパティ

        /// <summary>
        /// ビューデータソースを取得する。
        /// </summary>
        /// <value>Tourney単位のデータリスト</value>
        public Tourney CurrentTourney
        {
            get
            {
                RefreshModel();
                return currentTourney;
            }
        }

        /// <summary>
        /// ビュー領域のハンドを取得する。
        /// </summary>
        /// <value>The current hand.</value>
        public Hand CurrentHand
        {
            get
            {
                RefreshModel();
                return currentHand;
            }
        }

        /// <summary>
        /// Tourney（オーバービューパネル）リストを取得する。
        /// </summary>
        /// <value>表示されているTourneyリスト</value>
        public ICollection<Tourney> AllTourneys
        {
            get
            {
                RefreshModel();
                return allTourneys;
            }
        }

        private TourneyRepository TourneyRepository { get; set; }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// Selected Tourney、RowIndex変更通知を受け取る。
        /// </summary>
        /// <param name="tourney">指定Tourney</param>
        public void UserWantsToSeeTourneyDetails(Tourney tourney)
        {
            // Reference comparison: selecting the same object again does nothing.
            if (currentTourney != tourney)
            {
                currentTourney = tourney;
                UpdateCurrentTourney();
            }
        }

        /// <summary>
        /// Selected Hand 変更通知を受け取る。
        /// </summary>
        /// <param name="hand">指定Hand</param>
        public void UserWantsToSeeHandDetails(Hand hand)
        {
            if (currentHand != hand)
            {
                currentHand = hand;
                // Each click restarts the timer and so postpones the notification until the clicks
                // stop. With 250 ms, clicks at 0, 100 and 200 ms produce one CurrentHand
                // notification at about 450 ms.
                lock (handClickDelayTimer)
                {
                    // UpdatingProperty goes out immediately so a view can react before the delayed
                    // CurrentHand change arrives.
                    InvokeUpdatingProperty("CurrentHand");
                    handClickDelayTimer.Stop();
                    handClickDelayTimer.Start();
                }
            }
        }

        /// <summary>
        /// Tourney一覧更新通知を受け取る。非同期。
        /// </summary>
        public void AppWantsToRetrieveAllTourneysAsync()
        {
            // A new worker is created on every call; RefreshModel on it reloads only if the model
            // is outdated.
            retrieveTourneysWorker = new BackgroundWorker();
            retrieveTourneysWorker.DoWork += (sender, e) => { RefreshModel(); };
            retrieveTourneysWorker.RunWorkerAsync();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// TouneyDetailViewModelに使われるリソースを解放する。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// [Copy\r\n]ボタンをクリックし、
        /// 現在Handの内容を書式付テキストに変換し、クリップボードにコピーする。
        /// </summary>
        public void UserWantsToCopyCurrentHandToClipboard()
        {
            // The stylesheet is loaded from an embedded resource on every call.
            XslCompiledTransform transform = new XslCompiledTransform();
            using (
                Stream xslStream =
                    typeof (TourneyInfoView).Assembly.GetManifestResourceStream(
                        "LorvoTix.Elephant.Forms.Xslt.HandDetailViewBBCode.xslt"))
            {
                transform.Load(XmlReader.Create(xslStream));
            }

            // Reading CurrentHand may first reload the tourney list through RefreshModel.
            if (CurrentHand != null)
            {
                XElement xml = CurrentHand.ToXml();
                XsltArgumentList args = new XsltArgumentList();
                string bbCode = string.Empty;
                using (MemoryStream resultStream = new MemoryStream())
                {
                    // The writer and the reader share the stylesheet's output encoding, so the
                    // text round-trips through the memory stream unchanged.
                    using (StreamWriter writer = new StreamWriter(resultStream, transform.OutputSettings.Encoding))
                    {
                        transform.Transform(xml.CreateReader(), args, writer);
                        // Rewinds so the reader starts at the beginning of the transformed output.
                        resultStream.Seek(0, SeekOrigin.Begin);
                        using (StreamReader reader = new StreamReader(resultStream, transform.OutputSettings.Encoding))
                        {
                            bbCode = reader.ReadToEnd();
                        }
                    }
                }

                // The text replaces the clipboard contents, and a notification with a clickable
                // link then tells the user about the copy.
                System.Windows.Forms.Clipboard.SetText(bbCode);

                ViewHasToDisplayNotificationOptions options = new ViewHasToDisplayNotificationOptions
                    {
                        Message = LocalizedMessages.SngCopyHandBBCodeHint,
                        Caption = LocalizedMessages.SngCopyHandHintTitle,
                        ClickUrl = new Uri(LocalizedUri.SngHandEvaluationUrl)
                    };

                AlertWindowNotification.TriggerViewHasToDisplayNotification(this, options);
            }
        }

        /// <summary>
        /// Disposes the specified disposing.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected virtual void Dispose(bool disposing)
        {
            // Resources are released only on explicit disposal; each field is nulled, so a second
            // call skips it.
            if (disposing)
            {
                if (tourneyClickDelayTimer != null)
                {
                    tourneyClickDelayTimer.Dispose();
                    tourneyClickDelayTimer = null;
                }

                if (handClickDelayTimer != null)
                {
                    handClickDelayTimer.Dispose();
                    handClickDelayTimer = null;
                }

                if (retrieveTourneysWorker != null)
                {
                    retrieveTourneysWorker.Dispose();
                    retrieveTourneysWorker = null;
                }

                if (refreshHandsWorker != null)
                {
                    refreshHandsWorker.Dispose();
                    refreshHandsWorker = null;
                }
            }
        }

        #region Template methods

        /// <summary>
        ///  アウトデート状態の値認識し、モデルを更新する。
        /// </summary>
        protected override void RefreshModel()
        {
            if (IsModelOutdated)
            {
                // The flag is cleared before the slow load, so readers arriving during the load
                // skip it.
                IsModelOutdated = false;
                lock (allTourneysSync)
                {
                    allTourneys = TourneyRepository.RetrieveTourneys(false);
                }

                InvokePropertyChanged("AllTourneys");
                // A reloaded list restarts the tourney timer, which later refreshes the hands of
                // the current tourney.
                UpdateCurrentTourney();
            }
        }

        protected void InvokeUpdatingProperty(string propertyName)
        {
            // Handlers run on the caller's thread, which is a worker thread when the reload comes
            // from AppWantsToRetrieveAllTourneysAsync.
            if (UpdatingProperty != null)
            {
                UpdatingProperty(this, new PropertyChangingEventArgs(propertyName));
            }
        }

        #endregion

        #region プライベートメソッド

        private void StartNewRefreshProcess()
        {
            // A new worker is created each time the timer elapses, and earlier workers may still
            // be running; refreshingTourney decides which one announces.
            refreshHandsWorker = new BackgroundWorker();
            refreshHandsWorker.DoWork += (sender, e) =>
                {
                    // Read once, so a selection changed meanwhile on the UI thread neither clears it
                    // between the check and its use nor mixes two tourneys in one refresh.
                    Tourney tourney = currentTourney;
                    if (tourney != null)
                    {
                        // Records this refresh as the latest and returns its id as the worker
                        // result for the completion handler.
                        lock (refreshingTourneySync)
                        {
                            refreshingTourney = tourney.TourneyId;
                            e.Result = refreshingTourney;
                        }

                        lock (currentTourneySync)
                        {
                            TourneyRepository.RefreshHands(tourney);
                        }
                    }
                    else
                    {
                        // With no selection there is nothing to load, so the change is announced
                        // right away from the worker thread, and the result stays null.
                        InvokePropertyChanged("CurrentTourney");
                    }
                };

            refreshHandsWorker.RunWorkerCompleted += (sender, e) =>
                {
                    bool propertyChanged = false;
                    string result = e.Result as string;
                    if (!string.IsNullOrEmpty(result))
                    {
                        lock (refreshingTourneySync)
                        {
                            // Announces only if this worker's id is still the latest. A refresh
                            // overtaken by a newer selection stays silent, and clearing the id
                            // also silences a later completion for the same tourney.
                            propertyChanged = result == refreshingTourney;
                            if (propertyChanged)
                            {
                                refreshingTourney = string.Empty;
                            }
                        }
                    }

                    if (propertyChanged)
                    {
                        InvokePropertyChanged("CurrentTourney");
                    }
                };
            refreshHandsWorker.RunWorkerAsync();
        }

        private void UpdateCurrentTourney()
        {
            // Same debounce as for hands: each call postpones StartNewRefreshProcess until the
            // delay passes without another call.
            lock (tourneyClickDelayTimer)
            {
                InvokeUpdatingProperty("CurrentTourney");
                tourneyClickDelayTimer.Stop();
                tourneyClickDelayTimer.Start();
            }
        }

        #endregion
    }
}
