<?php
/*
 * Stand-in for the product's own server, a PHP web application that the operator client
 * (RennoVo.Client) and the server administration (RennoVo.Admin) post to, and that a website's pages report their
 * visitors to. The product's server can't be had; this small application answers only what the
 * programs post, computing every answer from what it holds in MariaDB and from the request.
 *
 * This file: the shared part (configuration, database and its tables, the answers' pieces).
 */

require_once __DIR__ . '/records.php';

define('RV_VERSION', '5.2.0.0');

require_once __DIR__ . '/chats.php';
require __DIR__ . '/webcam.php';
require __DIR__ . '/licence.php';
require_once __DIR__ . '/resources.php';

// Logon codes (ServerResponseUser / ServerResponse)
define('RV_SUCCEEDED', 1);
define('RV_ALREADY_ONLINE', 2);
define('RV_OLD_PHP_VERSION', 3);
define('RV_SIGN_OFF_REQUEST', 4);
define('RV_PASSWORD_CHANGE_NEEDED', 5);
define('RV_ADMIN_IN_USE', 6);
define('RV_SAFE_MODE', 7);
define('RV_INVALID_ACCOUNT', 8);
define('RV_ONLY_ADMIN', 9);
define('RV_DEACTIVATED', 10);
define('RV_IDLE', 11);
define('RV_CHMOD', 12);
define('RV_DB', 13);
define('RV_HTTPS', 14);

// UserStatus (RennoVo/src/Enum.cs)
define('RV_STATUS_ONLINE', 0);
define('RV_STATUS_BUSY', 1);
define('RV_STATUS_OFFLINE', 2);
define('RV_STATUS_AWAY', 3);

/**
 * The settings of the configuration file the programs write (PhpConfig.CreatePHP): lines
 * $NAME["key"] = "value"; framed by the PHP tags, the whole file possibly Base64 encoded (as the
 * setup wizard writes it). Keys it does not hold keep the defaults below.
 */
function rv_config($_override = null)
{
    static $config = null;
    if ($_override !== null)
        return $config = array_merge(rv_config(), $_override);
    if ($config !== null)
        return $config;
    $config = array(
        'db_host' => '127.0.0.1', 'db_user' => '', 'db_pass' => '', 'db_name' => '', 'db_pre' => '',
        'timeout_clients' => '30', 'client_polling_frequency' => '5', 'track_timeout' => '120',
        'max_idle_time' => '1800', 'timeout_admin' => '300', 'require_https' => '0',
        'gl_site_name' => 'RennoVo', 'gl_language_default' => 'en', 'offer_campaign' => '');
    $file = getenv('RENNOVO_SERVER_CONFIG');
    if ($file === false || $file === '')
        $file = __DIR__ . '/config.inc.php';
    if (is_readable($file)) {
        $text = file_get_contents($file);
        if (strpos($text, '<?php') === false) {
            $decoded = base64_decode(trim($text), true);
            if ($decoded !== false)
                $text = $decoded;
        }
        if (preg_match_all('/\$[A-Za-z_][A-Za-z0-9_]*\s*\[\s*["\']([A-Za-z0-9_]+)["\']\s*\]\s*=\s*(["\'])((?:\\\\.|(?!\2).)*)\2\s*;/s', $text, $matches, PREG_SET_ORDER))
            foreach ($matches as $match)
                $config[$match[1]] = stripslashes($match[3]);
    }
    return $config;
}

function rv_setting($_key)
{
    $config = rv_config();
    return isset($config[$_key]) ? $config[$_key] : '';
}

function rv_table($_name)
{
    return '`' . preg_replace('/[^A-Za-z0-9_]/', '', rv_setting('db_pre')) . $_name . '`';
}

/**
 * The connection to the database the configuration names, its tables created when missing.
 * Null when the database can't be reached or its tables can't be made.
 */
function rv_db()
{
    static $db = null;
    if ($db !== null)
        return $db;
    mysqli_report(MYSQLI_REPORT_ERROR | MYSQLI_REPORT_STRICT);
    try {
        $host = rv_setting('db_host');
        $port = 3306;
        if (preg_match('/^(.*):(\d+)$/', $host, $m)) {
            $host = $m[1];
            $port = (int)$m[2];
        }
        $db = new mysqli($host, rv_setting('db_user'), rv_setting('db_pass'), rv_setting('db_name'), $port);
        $db->set_charset('utf8mb4');
        rv_create_tables($db);
    } catch (Throwable $e) {
        error_log('rennovo stand-in: database: ' . $e->getMessage());
        $db = null;
        return null;
    }
    return $db;
}

function rv_create_tables($_db)
{
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('settings') . ' (
        name VARCHAR(64) NOT NULL PRIMARY KEY,
        value TEXT NOT NULL) DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('operators') . ' (
        id VARCHAR(64) NOT NULL PRIMARY KEY,
        password CHAR(32) NOT NULL,
        fullname VARCHAR(128) NOT NULL DEFAULT \'\',
        email VARCHAR(128) NOT NULL DEFAULT \'\',
        description VARCHAR(255) NOT NULL DEFAULT \'\',
        level TINYINT NOT NULL DEFAULT 0,
        group_ids VARCHAR(255) NOT NULL DEFAULT \'\',
        active TINYINT NOT NULL DEFAULT 1,
        password_change TINYINT NOT NULL DEFAULT 0,
        status TINYINT NOT NULL DEFAULT 2,
        logged_on TINYINT NOT NULL DEFAULT 0,
        client_id VARCHAR(128) NOT NULL DEFAULT \'\',
        logon_id VARCHAR(32) NOT NULL DEFAULT \'\',
        client_version VARCHAR(32) NOT NULL DEFAULT \'\',
        ip VARCHAR(64) NOT NULL DEFAULT \'\',
        last_active INT NOT NULL DEFAULT 0,
        idle_since INT NOT NULL DEFAULT 0,
        admin_active INT NOT NULL DEFAULT 0) DEFAULT CHARSET=utf8mb4');
    // the operator's description, in a table made before the user management sent it
    if ($_db->query('SHOW COLUMNS FROM ' . rv_table('operators') . ' LIKE \'description\'')->num_rows == 0)
        $_db->query('ALTER TABLE ' . rv_table('operators') . ' ADD COLUMN description VARCHAR(255) NOT NULL DEFAULT \'\' AFTER email');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('operator_groups') . ' (
        id VARCHAR(64) NOT NULL PRIMARY KEY,
        name VARCHAR(128) NOT NULL DEFAULT \'\',
        email VARCHAR(128) NOT NULL DEFAULT \'\') DEFAULT CHARSET=utf8mb4');
    // An operator's permissions in the form User.GetPermissionString writes (chat_rule=2 and
    // the like, one a line), which the logon sends with the operator's data.
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('operator_permissions') . ' (
        operator_id VARCHAR(64) NOT NULL PRIMARY KEY,
        rules VARCHAR(255) NOT NULL DEFAULT \'\') DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('visitors') . ' (
        id VARCHAR(64) NOT NULL PRIMARY KEY,
        ip VARCHAR(64) NOT NULL DEFAULT \'\',
        host VARCHAR(255) NOT NULL DEFAULT \'\',
        first_active INT NOT NULL DEFAULT 0,
        last_active INT NOT NULL DEFAULT 0,
        visits INT NOT NULL DEFAULT 1,
        language VARCHAR(16) NOT NULL DEFAULT \'\',
        country VARCHAR(8) NOT NULL DEFAULT \'\',
        resolution VARCHAR(32) NOT NULL DEFAULT \'\',
        timezone VARCHAR(16) NOT NULL DEFAULT \'\',
        browser VARCHAR(64) NOT NULL DEFAULT \'\',
        os VARCHAR(64) NOT NULL DEFAULT \'\',
        javascript TINYINT NOT NULL DEFAULT 0) DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('browsers') . ' (
        id VARCHAR(64) NOT NULL PRIMARY KEY,
        visitor_id VARCHAR(64) NOT NULL,
        referrer TEXT NOT NULL,
        searchstring VARCHAR(255) NOT NULL DEFAULT \'\',
        fullname VARCHAR(128) NOT NULL DEFAULT \'\',
        email VARCHAR(128) NOT NULL DEFAULT \'\',
        company VARCHAR(128) NOT NULL DEFAULT \'\',
        phone VARCHAR(64) NOT NULL DEFAULT \'\',
        created INT NOT NULL DEFAULT 0,
        last_active INT NOT NULL DEFAULT 0,
        closed TINYINT NOT NULL DEFAULT 0,
        INDEX (visitor_id)) DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('pages') . ' (
        id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
        browser_id VARCHAR(64) NOT NULL,
        url TEXT NOT NULL,
        title VARCHAR(255) NOT NULL DEFAULT \'\',
        entertime INT NOT NULL DEFAULT 0,
        INDEX (browser_id)) DEFAULT CHARSET=utf8mb4');
    rv_create_chat_tables($_db);
    rv_records_create_tables($_db);
    rv_create_webcam_tables($_db);
    rv_create_resource_tables($_db);
    $stmt = $_db->prepare('INSERT IGNORE INTO ' . rv_table('settings') . ' (name, value) VALUES (?, ?)');
    $name = 'server_id';
    $value = bin2hex(random_bytes(8));
    $stmt->bind_param('ss', $name, $value);
    $stmt->execute();
    rv_create_licence_settings($_db);
}

/** Runs a statement with string parameters; the rows of a SELECT as associative arrays. */
function rv_query($_db, $_sql, $_params = array())
{
    $stmt = $_db->prepare($_sql);
    if (count($_params) > 0) {
        $values = array_map('strval', array_values($_params));
        $stmt->bind_param(str_repeat('s', count($values)), ...$values);
    }
    $stmt->execute();
    $result = $stmt->get_result();
    if ($result === false)
        return $stmt->affected_rows;
    return $result->fetch_all(MYSQLI_ASSOC);
}

function rv_stored_setting($_db, $_name)
{
    $rows = rv_query($_db, 'SELECT value FROM ' . rv_table('settings') . ' WHERE name = ?', array($_name));
    return count($rows) > 0 ? $rows[0]['value'] : '';
}

function rv_store_setting($_db, $_name, $_value)
{
    rv_query($_db, 'REPLACE INTO ' . rv_table('settings') . ' (name, value) VALUES (?, ?)', array($_name, $_value));
}

/** An attribute whose value goes Base64 encoded, as the programs' parsers decode it. */
function rv_attr($_name, $_value)
{
    return ' ' . $_name . '="' . base64_encode((string)$_value) . '"';
}

/** An attribute whose value goes as it is (escaped for XML). */
function rv_plain_attr($_name, $_value)
{
    return ' ' . $_name . '="' . htmlspecialchars((string)$_value, ENT_QUOTES | ENT_XML1, 'UTF-8') . '"';
}

function rv_post($_key, $_default = '')
{
    return isset($_POST[$_key]) && is_string($_POST[$_key]) ? $_POST[$_key] : $_default;
}

/**
 * The answer: the code as the comment <!--N--> the parsers look for, the data in one <response>
 * element, and the server's version as the last word (the form ServerResponseUser.GetServerVersion
 * reads).
 */
function rv_answer($_code, $_body = '', $_rootAttributes = '')
{
    header('Content-Type: text/html; charset=UTF-8');
    echo '<!--' . (int)$_code . '--><response' . $_rootAttributes . '>' . $_body . "</response>\nRennoVo " . RV_VERSION;
    exit;
}

function rv_fail($_httpCode, $_text)
{
    http_response_code($_httpCode);
    header('Content-Type: text/plain; charset=UTF-8');
    echo $_text;
    exit;
}

/** The first _length characters of a UTF-8 text. */
function rv_cut($_text, $_length)
{
    return preg_match('/^.{0,' . (int)$_length . '}/us', $_text, $m) ? $m[0] : substr($_text, 0, $_length);
}
