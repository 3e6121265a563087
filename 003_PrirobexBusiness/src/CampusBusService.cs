/*
 * Serves the campus bus timetable and bus configuration from a local repository, and fetches live
 * buses straight from the gateway. Both cached lookups follow one pattern under their own static
 * lock. They read the saved copy unless a refresh is asked for, and download when it is missing or
 * stale. A download is saved, and if it fails they fall back to a saved copy under 30 days old.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prirobex.Backend;
using Prirobex.Backend.BackendApiClient.Generated.Models;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Data;

namespace Prirobex.Business
{
	public class CampusBusService
	{
		private IClock Clock { get; }
		private IReportUtil ReportUtil { get; }
		private ICampusBusGateway CampusBusGateway { get;  }
		private CampusBusRepository CampusBusRepository { get; }
		private CampusBusMapper CampusBusMapper { get; }
		/// <summary>
		/// Static, so one timetable load runs at a time across all instances; a waiting caller then
		/// usually reads the copy the first one saved.
		/// </summary>
		private static SemaphoreSlim GetTimetableLock { get; } = new SemaphoreSlim(1);
		private static SemaphoreSlim GetCampusBusConfigLock { get; } = new SemaphoreSlim(1);

		public CampusBusService(IClock clock, IReportUtil reportUtil, ICampusBusGateway campusBusGateway, CampusBusRepository campusBusRepository, CampusBusMapper campusBusMapper)
		{
			Clock = clock;
			ReportUtil = reportUtil;
			CampusBusGateway = campusBusGateway;
			CampusBusRepository = campusBusRepository;
			CampusBusMapper = campusBusMapper;
		}

		public async Task<CampusBusTimeTable> GetTimeTableAsync(bool refresh = false, CancellationToken cancellationToken = default)
		{
			await GetTimetableLock.WaitAsync(cancellationToken);
			try
			{
				CampusBusTimeTable? timetable = null;

				// With refresh set the saved copy is never read, so a failed download has nothing
				// to fall back on and is rethrown.
				if (!refresh && CampusBusRepository.HasTimetable())
				{
					timetable = await CampusBusRepository.GetTimetableAsync();
				}

				if (timetable is null || IsExpired(timetable))
				{
					try
					{
						timetable = await DownloadTimetableAsync(cancellationToken);
					}
					catch (Exception exception)
					{
						ReportUtil.ReportException(exception);
						// Example: a copy saved 10 days ago is expired by the 3-day rule but under
						// 30 days, so a failed download returns it; at 31 days the error is
						// rethrown.
						if (timetable is not null && !IsExpired(timetable, totalDays: 30))
						{
							return timetable;
						}
						throw;
					}

					await CampusBusRepository.SaveTimetableAsync(timetable);
				}

				return timetable;
			}
			finally
			{
				GetTimetableLock.Release();
			}
		}

		private async Task<CampusBusTimeTable> DownloadTimetableAsync(CancellationToken cancellationToken = default)
		{
			var timetableResult = await CampusBusGateway.GetTimetableAsync(cancellationToken);
			// Only the first result is used; an empty list passes null to the mapper.
			var timetableDto = timetableResult.Results.FirstOrDefault();
			return CampusBusMapper.Map(timetableDto);
		}

		/// <summary>
		/// Expired means strictly more than totalDays since LastUpdated by the injected clock, so
		/// exactly 3.0 days is still fresh.
		/// </summary>
		private bool IsExpired(CampusBusTimeTable? timetable, double totalDays = 3d)
		{
			if (timetable is not null)
			{
				return (Clock.UtcNow - timetable.LastUpdated).TotalDays > totalDays;
			}
			return true;
		}

		public async Task<List<LiveBusInformation>?> GetLiveBusesAsync(CancellationToken cancellationToken = default)
		{
			var busesResult = await CampusBusGateway.GetBusesAsync(cancellationToken);
			// Not cached; null-conditional access hands null to the mapper when the result list or
			// its first item is missing.
			return CampusBusMapper.Map(busesResult.Results?.FirstOrDefault()?.LiveBuses);

		}

		public async Task<CampusBusConfig> GetCampusBusConfigAsync(bool refresh = false, CancellationToken cancellationToken = default)
		{
			await GetCampusBusConfigLock.WaitAsync(cancellationToken);
			try
			{
				CampusBusConfig? campusBusConfig = null;

				if (!refresh && CampusBusRepository.HasCampusBusConfig())
				{
					campusBusConfig = await CampusBusRepository.GetCampusBusConfigAsync();
				}

				if (campusBusConfig is null || IsExpired(campusBusConfig))
				{
					try
					{
						var downloadedConfig = await GetCampusBusConfigFromBackendAsync(cancellationToken);
						// A null download is treated as a failure so it takes the same stale-copy
						// fallback as a thrown error.
						if (downloadedConfig is null) 
						{
							throw new ArgumentNullException(nameof(campusBusConfig));
						}
						campusBusConfig = downloadedConfig;
					}
					catch (Exception exception)
					{
						ReportUtil.ReportException(exception);
						if (campusBusConfig is not null && !IsExpired(campusBusConfig, totalDays: 30))
						{
							return campusBusConfig;
						}
						throw;
					}
					
					await CampusBusRepository.SaveCampusBusConfigAsync(campusBusConfig);
				}

				return campusBusConfig;
			}
			finally
			{
				GetCampusBusConfigLock.Release();
			}
		}

		private async Task<CampusBusConfig?> GetCampusBusConfigFromBackendAsync(CancellationToken cancellationToken = default)
		{
			var result = await CampusBusGateway.GetCampusBusV2Config(cancellationToken);

			return result is not null ? CampusBusMapper.Map(result) : null;
		}


		/// <summary>
		/// The bus config goes stale after one day, sooner than the timetable's three.
		/// </summary>
		private bool IsExpired(CampusBusConfig? campusBusConfig, double totalDays = 1d)
		{
			if (campusBusConfig is not null)
			{
				return (Clock.UtcNow - campusBusConfig.LastUpdated).TotalDays > totalDays;
			}
			return true;
		}
	}
}
