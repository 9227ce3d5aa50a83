using System.Threading;
using System.Threading.Tasks;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.Sachkonto
{
    /// <summary>
    ///   Klasse zur Verwaltung des Sachkontos (sequenzielle Verarbeitung)
    /// </summary>
    public class SachkontoManager
    {
        private readonly SachkontoManagerParallel _SachkontoManager;

        public SachkontoManager(ubBoArtikel xArtikel, ubBoSachkontoSettings xSettings)
        {
            _SachkontoManager = new SachkontoManagerParallel(xArtikel, xSettings);
        }

        /// <summary>
        /// Baut das Sachkonto mit denselben Regeln wie SachkontoManagerParallel, aber in einem
        /// einzigen Thread: auf einem Scheduler mit genau einem Platz arbeitet Parallel.ForEach die
        /// Belege nacheinander in Listenreihenfolge ab.
        /// </summary>
        public ubBoSachkonto Sachkonto =>
            Task.Factory.StartNew(() => _SachkontoManager.Sachkonto, CancellationToken.None, TaskCreationOptions.None,
                new ConcurrentExclusiveSchedulerPair().ExclusiveScheduler).Result;
    }
}
