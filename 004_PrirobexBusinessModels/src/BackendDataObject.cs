/*
 * Base data model with a required LastUpdated timestamp, inherited by several payload classes
 * here.
 */
using System.Text.Json.Serialization;
using Prirobex.Commons;
using Prirobex.Commons.Extensions;

namespace Prirobex.Business.Models;

public class BackendDataObject : IBackendDataObject
{
    public required DateTime LastUpdated { get; set; } = DateTime.MinValue;
}
