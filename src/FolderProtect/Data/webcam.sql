-- Schema and starting rows of webcam.db3 (the program's SQLite database in its ProgramData folder).
-- INT columns read back as Int32 (the code casts them), INTEGER/rowid as Int64, DATETIME as DateTime.
BEGIN TRANSACTION;

-- Main policy switches (one row): 1 = on.
CREATE TABLE tb_webcam_option (
    start_webcam     INT DEFAULT 0,
    start_microphone INT DEFAULT 0,
    display_popup    INT DEFAULT 0,
    deny_popup       INT DEFAULT 0,
    kill_process     INT DEFAULT 0
);
INSERT INTO tb_webcam_option (start_webcam, start_microphone, display_popup, deny_popup, kill_process) VALUES (1, 1, 1, 1, 0);

-- Options page (one row): hotkey is the index in the letter list from A (18 = S).
CREATE TABLE tb_option (
    autorun       INT DEFAULT 0,
    usingidletime INT DEFAULT 0,
    idletime      INT DEFAULT 10,
    usinghotkey   INT DEFAULT 0,
    ctrl          INT DEFAULT 0,
    alt           INT DEFAULT 0,
    shift         INT DEFAULT 0,
    hotkey        INT DEFAULT 18
);
INSERT INTO tb_option (autorun, usingidletime, idletime, usinghotkey, ctrl, alt, shift, hotkey) VALUES (1, 0, 10, 0, 1, 1, 0, 18);

-- Predefined allow list: kind 'C' = company (signer), other = application; language holds the msg_ key of its description.
CREATE TABLE tb_predefined_process (
    seqno    INT,
    apply    INT DEFAULT 1,
    kind     TEXT,
    name     TEXT,
    language TEXT DEFAULT '',
    deny     INT DEFAULT 0
);
INSERT INTO tb_predefined_process (seqno, apply, kind, name, language) VALUES
    (1,  1, 'A', 'chrome.exe',         'msg_webcam_allow_browser'),
    (2,  1, 'A', 'msedge.exe',         'msg_webcam_allow_browser'),
    (3,  1, 'A', 'firefox.exe',        'msg_webcam_allow_browser'),
    (4,  1, 'A', 'iexplore.exe',       'msg_webcam_allow_browser'),
    (5,  1, 'A', 'opera.exe',          'msg_webcam_allow_browser'),
    (6,  1, 'A', 'brave.exe',          'msg_webcam_allow_browser'),
    (7,  1, 'A', 'whale.exe',          'msg_webcam_allow_browser'),
    (8,  1, 'A', 'WindowsCamera.exe',  'msg_predefined_allow_windows'),
    (9,  1, 'A', 'SystemSettings.exe', 'msg_predefined_allow_windows'),
    (10, 1, 'A', 'svchost.exe',        'msg_predefined_allow_windows');

-- User-defined entries: allowtype 'A' (allow) or 'D' (block); kind C/A/F/D/P; targetname is the path applied.
CREATE TABLE tb_userdefined_process (
    seqno      INT,
    allowtype  TEXT,
    kind       TEXT,
    name       TEXT,
    targetname TEXT
);

-- Driver's block log: type 'A' (allowed) or 'D' (blocked), read by rowid.
CREATE TABLE tb_history (
    type        TEXT,
    process     TEXT,
    processpath TEXT,
    transdate   DATETIME
);

-- Registration data (at most one row): status code, data01 product info, data02 password,
-- data03 random key, data04 '1'/'0' password saved to the server.
CREATE TABLE tb_environ (
    status INT DEFAULT 0,
    data01 TEXT,
    data02 TEXT,
    data03 TEXT,
    data04 TEXT
);

-- Tables clsSQLite's IsExist... checks count; empty here.
CREATE TABLE tb_foldercontrol (name TEXT);
CREATE TABLE tb_predefined_folder (name TEXT, denyaccess INT DEFAULT 0, readonly INT DEFAULT 0);
CREATE TABLE tb_processcontrol (name TEXT);
CREATE TABLE tb_devicecontrol (lock_usb INT DEFAULT 0);

COMMIT;
