-- Part of the SQL Server stand-in: what the given T-SQL uses and PostgreSQL lacks, applied once
-- (as the superuser) when the database is created.
CREATE SCHEMA IF NOT EXISTS dbo AUTHORIZATION backend;
