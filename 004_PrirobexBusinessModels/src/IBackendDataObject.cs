/*
 * Lets implementations expose when their data was last updated.
 */
using System;

namespace  Prirobex.Business.Models;

public interface IBackendDataObject
{
  DateTime LastUpdated { get; }
}
