-- Part of the SQL Server stand-in: what the given T-SQL uses and PostgreSQL lacks, applied once
-- (as the superuser) when the database is created.
CREATE SCHEMA IF NOT EXISTS dbo AUTHORIZATION backend;

-- IsNull(a, b) of T-SQL.
CREATE OR REPLACE FUNCTION isnull(anyelement, anyelement) RETURNS anyelement
    AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;

-- String concatenation with +.
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

-- A varchar column compared with an int, as SQL Server converts implicitly.
CREATE CAST (integer AS text) WITH INOUT AS IMPLICIT;
