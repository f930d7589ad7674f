-- The tables that the DAOs read, with the columns their SQL names.
CREATE TABLE user (
    id INTEGER PRIMARY KEY,
    uuid TEXT,
    name TEXT,
    sex TEXT,
    birthday TEXT,
    age TEXT,
    certificate TEXT,
    gurdian TEXT,
    school TEXT,
    major TEXT,
    degree TEXT,
    graduation_date TEXT,
    phonenum TEXT,
    createdate TEXT,
    email TEXT,
    country TEXT,
    postalcode TEXT,
    address TEXT,
    proxyid TEXT,
    proxyname TEXT,
    proxyphonenum TEXT,
    introducer TEXT,
    bloodtype TEXT,
    hobby TEXT,
    position TEXT,
    profession TEXT
);

CREATE TABLE userfp (
    useruuid TEXT,
    finger_index INTEGER,
    path_0 TEXT,
    path_1 TEXT,
    path_2 TEXT,
    path_3 TEXT,
    path_4 TEXT,
    path_5 TEXT,
    path_6 TEXT,
    path_7 TEXT
);

CREATE TABLE reportreq (
    useruuid TEXT,
    urgent_hour INTEGER,
    req_time TEXT,
    type TEXT
);
