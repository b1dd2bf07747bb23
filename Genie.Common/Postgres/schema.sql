-- The tables that the IngressConsumer saves event task jobs into.
CREATE TABLE IF NOT EXISTS event_task_jobs (
    id text NOT NULL,
    job text,
    status text NOT NULL,
    record_date timestamptz NOT NULL,
    exception text,
    gateway_identity text,
    tenant_id text
);
CREATE INDEX IF NOT EXISTS event_task_jobs_gateway_identity ON event_task_jobs (gateway_identity);

CREATE TABLE IF NOT EXISTS event_task_job_history (
    id text NOT NULL,
    status text NOT NULL,
    record_date timestamptz NOT NULL
);
