using Genie.Common.Types;
using Npgsql;

namespace Genie.Common.Utils;

public static class PostgresSettingBatched
{
    public static string Config => GenieEnvironment.Get(EnvironmentVariable.PostgresConnection);
}

/// <summary>
/// Stores event task jobs in PostgreSQL (tables in Postgres/schema.sql). With change history on,
/// every save also appends the job's status to event_task_job_history.
/// </summary>
public class PostgresContext(string connectionString, bool changeHistory) : IDisposable
{
    private readonly NpgsqlConnection connection = new(connectionString);

    public async Task<bool> IsJobPresent(CounterConsoleLogger timer, string gatewayId) =>
        await timer.Time(nameof(IsJobPresent), async () =>
        {
            await Open();
            await using var command = new NpgsqlCommand("SELECT EXISTS (SELECT 1 FROM event_task_jobs WHERE gateway_identity = $1)", connection);
            command.Parameters.AddWithValue(gatewayId);
            return (bool)(await command.ExecuteScalarAsync())!;
        });

    public async Task IsJobPresent(CounterConsoleLogger timer, string gatewayId, Func<bool, Task> callback) =>
        await callback(await IsJobPresent(timer, gatewayId));

    public async Task SaveBatch(CounterConsoleLogger timer, EventTaskJob job) =>
        await timer.Time(nameof(SaveBatch), async () =>
        {
            await Open();
            await using var batch = new NpgsqlBatch(connection);
            batch.BatchCommands.Add(Command(
                "INSERT INTO event_task_jobs (id, job, status, record_date, exception, gateway_identity, tenant_id) VALUES ($1, $2, $3, $4, $5, $6, $7)",
                job.Id, job.Job, job.Status.ToString(), job.RecordDate, job.Exception, job.Task?.GatewayIdentity, job.Task?.TenantId));
            if (changeHistory)
                batch.BatchCommands.Add(Command("INSERT INTO event_task_job_history (id, status, record_date) VALUES ($1, $2, $3)",
                    job.Id, job.Status.ToString(), job.RecordDate));
            return await batch.ExecuteNonQueryAsync();
        });

    private static NpgsqlBatchCommand Command(string sql, params object?[] values)
    {
        var command = new NpgsqlBatchCommand(sql);
        foreach (var value in values)
            command.Parameters.Add(new NpgsqlParameter { Value = value is DateTime date ? DateTime.SpecifyKind(date, DateTimeKind.Utc) : value ?? DBNull.Value });
        return command;
    }

    private async Task Open()
    {
        if (connection.State != System.Data.ConnectionState.Open)
            await connection.OpenAsync();
    }

    public void Dispose() => connection.Dispose();
}
