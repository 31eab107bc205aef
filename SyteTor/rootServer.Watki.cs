using System.Linq;

namespace SyteTor
{
	public partial class rootServer
	{
		/// <summary>
		/// Nowe logowanie urządzenia zatrzymuje jego starszy wątek (np. po rozłączeniu WiFi).
		/// </summary>
		private void DodajWatek(threadServer ts)
		{
			lock (this.listThreads)
			{
				string device_id = ts.ErpGateway.login?.device_id;
				foreach (threadServer t in this.listThreads.Where(q => device_id != null && q.ErpGateway.login?.device_id == device_id))
				{
					t.stop = true;
				}
				this.listThreads.Add(ts);
			}
		}

		/// <summary>
		/// Usuwa z listy wątki zatrzymane.
		/// </summary>
		private void RemoveThreads()
		{
			lock (this.listThreads)
			{
				this.listThreads.RemoveAll(q => q.stop);
			}
		}
	}
}
