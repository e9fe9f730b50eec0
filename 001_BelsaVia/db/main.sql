-- The maintenance database belsavia_main (BelsaVia.Maintenance): year-end closings, the banned
-- status and the start of the trial period.
CREATE TABLE zarasok (
    azon integer PRIMARY KEY,
    megnevezes varchar NOT NULL,
    datum timestamp NOT NULL
);
CREATE TABLE tiltas (
    datum timestamp NOT NULL
);
CREATE TABLE probaido (
    datum timestamp NOT NULL
);
