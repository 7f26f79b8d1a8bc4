-- The page's database: States and Hunts with the types and sizes of the designer's parameters,
-- keyed as its UPDATE and DELETE commands are. Loaded into a fresh database by turkeyhunts.sh.
CREATE TABLE States (
	State varchar(2) PRIMARY KEY,
	LicenseFee numeric(19, 4),
	SeasonStart date
);

CREATE TABLE Hunts (
	HuntDate date PRIMARY KEY,
	State varchar(2),
	Host varchar(50),
	TurkeyType varchar(20)
);

INSERT INTO States (State, LicenseFee, SeasonStart) VALUES
	('AL', 40.50, '2003-03-15'),
	('GA', 35.00, '2003-03-22'),
	('MO', 27.00, '2003-04-21'),
	('PA', 21.75, '2003-05-01'),
	('TX', 48.00, '2003-04-05'),
	('WI', 15.00, '2003-04-16');

-- MO and WI have no hunt.
INSERT INTO Hunts (HuntDate, State, Host, TurkeyType) VALUES
	('2003-03-29', 'AL', 'Ben Carter', 'Eastern'),
	('2003-04-12', 'GA', 'Lou Mercer', 'Eastern'),
	('2003-11-20', 'PA', 'Dale Hoover', 'Eastern'),
	('2003-04-19', 'TX', 'Rosa Vega', 'Rio Grande');
