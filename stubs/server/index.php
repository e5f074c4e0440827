<?php
/*
 * Stand-in for the product's own server script: the address Server.GetServerResponseURI names
 * (the server's folder), which the operator client and the server administration post to with
 * the fields ServerPostConnection.GetPostValues writes (p_action = the ServerAction's number,
 * p_user, p_pass = MD5 of the password, p_version, the hashcodes p_gl_* / p_int_* / p_ext_*,
 * p_user_status, ...). It answers Logon, Listen (the poll), SetAvailability, SetIdle,
 * SendResources (resources.php) and ScriptTest from the data it holds in MariaDB; other actions
 * are refused with HTTP 501.
 */

require __DIR__ . '/lib.php';
require __DIR__ . '/admin.php';
require __DIR__ . '/management.php';
require __DIR__ . '/mail.php';

// ServerAction (RennoVo/src/Enum.cs), by number
define('RV_ACTION_LISTEN', 0);
define('RV_ACTION_LOGON', 1);
define('RV_ACTION_SET_AVAILABILITY', 5);
define('RV_ACTION_SET_CONFIGURATION', 6);
define('RV_ACTION_SET_MANAGEMENT', 7);
define('RV_ACTION_TEST_EMAIL_ACCOUNT', 13);
define('RV_ACTION_LIST_ORGANIZATIONAL_UNITS', 14);
define('RV_ACTION_SCRIPT_TEST', 8);
define('RV_ACTION_SET_IDLE', 9);
define('RV_ACTION_DATABASE_TEST', 10);
define('RV_ACTION_CREATE_TABLES', 12);

if (isset($_GET['offer_campaign'])) {
    // The campaign offer shown in the client's status bar: the text the configuration holds.
    header('Content-Type: text/plain; charset=UTF-8');
    echo rv_setting('offer_campaign');
    exit;
}
if (isset($_GET['webcam']))
    rv_send_webcam_picture((string)$_GET['webcam']);
if ($_SERVER['REQUEST_METHOD'] !== 'POST' || !isset($_POST['p_action']) || !ctype_digit((string)$_POST['p_action']))
    rv_fail(400, 'RennoVo server: post a p_action');

$action = (int)$_POST['p_action'];
switch ($action) {
    case RV_ACTION_SCRIPT_TEST:
        header('Content-Type: text/html; charset=UTF-8');
        echo '<!--' . RV_SUCCEEDED . '--><response><api><version>' . RV_VERSION . '</version></api></response>';
        exit;
    case RV_ACTION_LOGON:
        rv_logon();
        break;
    case RV_ACTION_LISTEN:
        rv_listen();
        break;
    case RV_ACTION_SET_AVAILABILITY:
        rv_set_availability();
        break;
    case RV_ACTION_SET_IDLE:
        rv_set_idle();
        break;
    case RV_ACTION_DATABASE_TEST:
        rv_database_test();
        break;
    case RV_ACTION_CREATE_TABLES:
        rv_create_tables_posted();
        break;
    case RV_ACTION_SET_CONFIGURATION:
        rv_set_configuration();
        break;
    case RV_ACTION_SEND_RESOURCES:
        rv_send_resources();
        break;
    case RV_ACTION_SET_MANAGEMENT:
        rv_set_management();
        break;
    case RV_ACTION_TEST_EMAIL_ACCOUNT:
        rv_test_email_account();
        break;
    case RV_ACTION_LIST_ORGANIZATIONAL_UNITS:
        rv_list_images();
        break;
    default:
        rv_fail(501, 'RennoVo server stand-in: action ' . $action . ' is not answered');
}

/** The operator the post names, when its password (MD5) fits; else the answer is the code. */
function rv_authenticate($_db)
{
    $rows = rv_query($_db, 'SELECT * FROM ' . rv_table('operators') . ' WHERE id = ?', array(rv_post('p_user')));
    if (count($rows) == 0 || !hash_equals($rows[0]['password'], strtolower(rv_post('p_pass'))))
        rv_answer(RV_INVALID_ACCOUNT);
    if ((int)$rows[0]['active'] != 1)
        rv_answer(RV_DEACTIVATED);
    return $rows[0];
}

/** The operator of a post that needs a session: the code when the operator is not logged on. */
function rv_session($_db)
{
    $operator = rv_authenticate($_db);
    if ((int)$operator['logged_on'] != 1)
        rv_answer(RV_SIGN_OFF_REQUEST);
    if (rv_post('p_logon_id') !== '' && rv_post('p_logon_id') !== $operator['logon_id'])
        rv_answer(RV_SIGN_OFF_REQUEST);
    return $operator;
}

/** The status a post names in p_user_status, or null. */
function rv_posted_status()
{
    $status = rv_post('p_user_status');
    if ($status === '' || !ctype_digit($status) || (int)$status > RV_STATUS_AWAY)
        return null;
    return (int)$status;
}

function rv_is_https()
{
    return (!empty($_SERVER['HTTPS']) && $_SERVER['HTTPS'] !== 'off') || (isset($_SERVER['SERVER_PORT']) && $_SERVER['SERVER_PORT'] == 443);
}

function rv_logon()
{
    if (PHP_VERSION_ID < 50600)
        rv_answer(RV_OLD_PHP_VERSION);
    if (filter_var(ini_get('safe_mode'), FILTER_VALIDATE_BOOLEAN))
        rv_answer(RV_SAFE_MODE);
    if (rv_setting('require_https') == '1' && !rv_is_https())
        rv_answer(RV_HTTPS);
    $db = rv_db();
    if ($db === null)
        rv_answer(RV_DB);
    $uploads = __DIR__ . '/upload';
    if (!is_dir($uploads))
        @mkdir($uploads, 0775);
    if (!is_dir($uploads) || !is_writable($uploads))
        rv_answer(RV_CHMOD);

    $operator = rv_authenticate($db);
    $now = time();
    $administrative = rv_post('p_administrate') == '1';
    if ($administrative) {
        if ((int)$operator['level'] != 1)
            rv_answer(RV_ONLY_ADMIN);
        $others = rv_query($db, 'SELECT id FROM ' . rv_table('operators') . ' WHERE id <> ? AND admin_active >= ?', array($operator['id'], $now - (int)rv_setting('timeout_admin')));
        if (count($others) > 0)
            rv_answer(RV_ADMIN_IN_USE);
    }
    if ((int)$operator['password_change'] == 1) {
        $newPassword = strtolower(rv_post('p_new_password'));
        if (!preg_match('/^[0-9a-f]{32}$/', $newPassword) || $newPassword === $operator['password'])
            rv_answer(RV_PASSWORD_CHANGE_NEEDED);
        rv_query($db, 'UPDATE ' . rv_table('operators') . ' SET password = ?, password_change = 0 WHERE id = ?', array($newPassword, $operator['id']));
    }
    $clientId = rv_post('p_clientid');
    if ($administrative) {
        rv_query($db, 'UPDATE ' . rv_table('operators') . ' SET admin_active = ? WHERE id = ?', array($now, $operator['id']));
    } else {
        // Online elsewhere: a session whose client polled within the timeout, from another
        // client (or from a client that gave no id).
        if ((int)$operator['logged_on'] == 1 && (int)$operator['last_active'] >= $now - (int)rv_setting('timeout_clients')
            && ($clientId === '' || $clientId !== $operator['client_id']))
            rv_answer(RV_ALREADY_ONLINE);
        $status = rv_posted_status();
        rv_query($db, 'UPDATE ' . rv_table('operators') . ' SET logged_on = 1, status = ?, client_id = ?, logon_id = ?, client_version = ?, ip = ?, last_active = ?, idle_since = 0 WHERE id = ?',
            array($status === null ? RV_STATUS_ONLINE : $status, $clientId, bin2hex(random_bytes(16)), rv_post('p_version'), $_SERVER['REMOTE_ADDR'], $now, $operator['id']));
    }
    $operator = rv_query($db, 'SELECT * FROM ' . rv_table('operators') . ' WHERE id = ?', array($operator['id']))[0];
    if (!$administrative)
        rv_log($db, $operator['id'], 'Logged on as ' . $operator['id']);

    $areas = rv_areas($db, $now);
    $rules = rv_query($db, 'SELECT rules FROM ' . rv_table('operator_permissions') . ' WHERE operator_id = ?', array($operator['id']));
    $body = '<serverglobalid' . rv_attr('value', rv_stored_setting($db, 'server_id')) . '/>'
        . '<logonid' . rv_attr('value', $administrative ? '' : $operator['logon_id']) . '/>'
        . '<external_ip' . rv_attr('value', $_SERVER['REMOTE_ADDR']) . '/>'
        . '<timestamp' . rv_attr('value', $now) . '/>'
        . '<serverstatus' . rv_attr('value', '0') . '/>'
        . '<user' . rv_attr('id', $operator['id']) . rv_attr('level', $operator['level']) . rv_attr('status', rv_effective_status($operator, $now))
            . rv_attr('permissions', $rules ? $rules[0]['rules'] : '') . '/>'
        . rv_area('configuration', $areas['configuration'])
        . rv_area('operators', $areas['operators'])
        . rv_area('operatorgroups', $areas['operatorgroups'])
        . '<translations/>';
    rv_answer(RV_SUCCEEDED, $body, rv_attr('h', rv_all_hash($areas)));
}

function rv_listen()
{
    $db = rv_db();
    if ($db === null)
        rv_answer(RV_DB);
    $operator = rv_authenticate($db);
    $now = time();
    if (rv_post('p_logout') == '1') {
        // The poll that ends the session (log off, log off and on, exit).
        if ((int)$operator['logged_on'] == 1 && (rv_post('p_logon_id') === '' || rv_post('p_logon_id') === $operator['logon_id']))
            rv_query($db, 'UPDATE ' . rv_table('operators') . ' SET logged_on = 0, status = ?, logon_id = \'\', idle_since = 0, last_active = ? WHERE id = ?', array(RV_STATUS_OFFLINE, $now, $operator['id']));
        rv_log($db, $operator['id'], 'Logged off');
        rv_answer(RV_SUCCEEDED, '', rv_attr('time', $now));
    }
    $operator = rv_session($db);
    if ((int)$operator['idle_since'] > 0 && $now - (int)$operator['idle_since'] > (int)rv_setting('max_idle_time')) {
        // Idle for longer than the server allows: the server signs the operator off.
        rv_query($db, 'UPDATE ' . rv_table('operators') . ' SET logged_on = 0, status = ?, logon_id = \'\', idle_since = 0 WHERE id = ?', array(RV_STATUS_OFFLINE, $operator['id']));
        rv_answer(RV_SUCCEEDED, '', rv_attr('idle', RV_IDLE) . rv_attr('time', $now));
    }
    rv_store_webcam_pictures($db, $operator);
    $status = rv_posted_status();
    rv_query($db, 'UPDATE ' . rv_table('operators') . ' SET last_active = ?, status = ? WHERE id = ?', array($now, $status === null ? $operator['status'] : $status, $operator['id']));
    rv_take_chat_posts($db, $operator);
    rv_take_client_posts($db, $operator);

    rv_records_take($db, $now);
    $areas = rv_areas($db, $now);
    $all = rv_all_hash($areas);
    $body = '';
    if (rv_post('p_gl_a') !== $all) {
        // Only the areas whose hashcode differs from the one the client holds.
        $posted = array('configuration' => 'p_gl_c', 'operators' => 'p_int_r', 'operatorgroups' => 'p_int_d', 'visitors' => 'p_ext_u');
        foreach ($posted as $name => $key)
            if (rv_post($key) !== md5($areas[$name]))
                $body .= rv_area($name, $areas[$name]);
        $body .= rv_records_changes($db);
        $body .= rv_resources_area($db);
    }
    // The visitors' chat messages and the log lines go by time, outside the hashcodes.
    $body .= rv_posts_area($db, $operator) . rv_log_area($db, $operator['id']);
    $body .= rv_records_ratings($db);
    rv_answer(RV_SUCCEEDED, $body, rv_attr('h', $all) . rv_attr('time', $now));
}

function rv_set_availability()
{
    $db = rv_db();
    if ($db === null)
        rv_answer(RV_DB);
    // The administration's post turns the server's service off or on (Protocol.SetServerAvailability):
    // taken from an administrator; the stand-in keeps no such state.
    if (isset($_POST['p_server_available'])) {
        rv_admin_authorize();
        rv_answer(RV_SUCCEEDED);
    }
    $operator = rv_session($db);
    $status = rv_posted_status();
    if ($status === null)
        $status = rv_post('p_available') == '1' ? RV_STATUS_ONLINE : RV_STATUS_BUSY;
    $now = time();
    rv_query($db, 'UPDATE ' . rv_table('operators') . ' SET status = ?, last_active = ? WHERE id = ?', array($status, $now, $operator['id']));
    $operator['status'] = $status;
    $operator['last_active'] = $now;
    rv_answer(RV_SUCCEEDED, '<status' . rv_attr('value', rv_effective_status($operator, $now)) . '/>');
}

function rv_set_idle()
{
    $db = rv_db();
    if ($db === null)
        rv_answer(RV_DB);
    $operator = rv_session($db);
    $now = time();
    $since = rv_post('p_idle') == '1' ? ((int)$operator['idle_since'] > 0 ? (int)$operator['idle_since'] : $now) : 0;
    rv_query($db, 'UPDATE ' . rv_table('operators') . ' SET idle_since = ?, last_active = ? WHERE id = ?', array($since, $now, $operator['id']));
    $operator['idle_since'] = $since;
    $operator['last_active'] = $now;
    rv_answer(RV_SUCCEEDED, '<idle' . rv_attr('value', $since > 0 ? '1' : '0') . rv_attr('since', $since) . '/>'
        . '<status' . rv_attr('value', rv_effective_status($operator, $now)) . '/>');
}

/**
 * An operator's status as others see it: offline without a session or when the client stopped
 * polling for longer than the timeout, away while idle.
 */
function rv_effective_status($_operator, $_now)
{
    if ((int)$_operator['logged_on'] != 1 || (int)$_operator['last_active'] < $_now - (int)rv_setting('timeout_clients'))
        return RV_STATUS_OFFLINE;
    if ((int)$_operator['idle_since'] > 0)
        return RV_STATUS_AWAY;
    return (int)$_operator['status'];
}

/** A setting as a plain attribute; none while the configuration holds no value for it. */
function rv_setting_attr($_name, $_key)
{
    return rv_setting($_key) === '' ? '' : rv_plain_attr($_name, rv_setting($_key));
}

/** The contents of each data area; an area's hashcode is the MD5 of its contents. */
function rv_areas($_db, $_now)
{
    $areas = array();
    $areas['configuration'] = '<site' . rv_plain_attr('serverid', rv_stored_setting($_db, 'server_id'))
        . rv_plain_attr('sitename', rv_setting('gl_site_name'))
        . rv_plain_attr('defaultlanguage', rv_setting('gl_language_default'))
        . rv_plain_attr('pollfrequencyclients', rv_setting('client_polling_frequency'))
        . rv_setting_attr('pollfrequencytracking', 'track_polling_frequency')
        . rv_plain_attr('timeoutclients', rv_setting('timeout_clients'))
        . rv_plain_attr('timeouttrack', rv_setting('track_timeout'))
        . rv_licence_attributes($_db, $_now)
        . rv_plain_attr('maxidletime', rv_setting('max_idle_time'))
        // the server administration's logon also gets the database the configuration names
        // (which answers: the server reports it as validated)
        . (rv_post('p_administrate') == '1' ? rv_plain_attr('usedatabase', '1') . rv_plain_attr('databasevalidated', '1') . rv_plain_attr('databasehost', rv_setting('db_host'))
            . rv_plain_attr('databaseuser', rv_setting('db_user')) . rv_plain_attr('databasepassword', rv_setting('db_pass'))
            . rv_plain_attr('databasename', rv_setting('db_name')) . rv_plain_attr('databaseprefix', rv_setting('db_pre'))
            . (rv_setting('call_distribution') === '' ? '' : rv_plain_attr('calldistribution', rv_setting('call_distribution'))
                . rv_plain_attr('offlinemessagehandler', rv_setting('offline_message_handler')) . rv_plain_attr('offlinemessagetarget', rv_setting('offline_message_target')))
            . rv_setting_attr('maxqueuewaitingtime', 'max_queue_waiting_time') . rv_setting_attr('useremailassender', 'user_email_as_sender')
            . rv_plain_attr('sendchattranscript', rv_setting('mail_chat_transcript') === '' ? '0' : '1') . rv_plain_attr('copychattranscript', rv_setting('mail_chat_transcript'))
            : '')
        // the rating criteria each rating carries, and for the administration the site's mail accounts
        . '>' . rv_records_criteria() . (rv_post('p_administrate') == '1' ? rv_listed_mail_accounts($_db) : '') . '</site>';

    $operators = '';
    foreach (rv_query($_db, 'SELECT * FROM ' . rv_table('operators') . ' ORDER BY id') as $operator)
        $operators .= '<operator' . rv_attr('id', $operator['id']) . rv_attr('fullname', $operator['fullname'])
            . rv_attr('email', $operator['email']) . rv_attr('description', $operator['description']) . rv_attr('level', $operator['level'])
            . rv_attr('groups', $operator['group_ids']) . rv_attr('status', rv_effective_status($operator, $_now))
            . rv_attr('idle', (int)$operator['idle_since'] > 0 ? '1' : '0') . rv_attr('active', $operator['active']) . '/>';
    $areas['operators'] = $operators;

    $groups = '';
    foreach (rv_query($_db, 'SELECT * FROM ' . rv_table('operator_groups') . ' ORDER BY id') as $group)
        $groups .= '<group' . rv_attr('id', $group['id']) . rv_attr('name', $group['name']) . rv_attr('email', $group['email'])
            . rv_attr('websites', rv_stored_setting($_db, 'server_id')) . '/>';
    $areas['operatorgroups'] = $groups;

    // The visitors on the website now: those whose pages reported within the tracking timeout,
    // with their open browsers and the pages each went through (VisitorView's visitor nodes).
    $since = $_now - (int)rv_setting('track_timeout');
    $visitors = '';
    foreach (rv_query($_db, 'SELECT * FROM ' . rv_table('visitors') . ' WHERE last_active >= ? ORDER BY id', array($since)) as $visitor) {
        $browsers = '';
        foreach (rv_query($_db, 'SELECT * FROM ' . rv_table('browsers') . ' WHERE visitor_id = ? AND closed = 0 AND last_active >= ? ORDER BY created, id', array($visitor['id'], $since)) as $browser) {
            $pages = rv_query($_db, 'SELECT * FROM ' . rv_table('pages') . ' WHERE browser_id = ? ORDER BY entertime, id', array($browser['id']));
            $items = '';
            foreach ($pages as $index => $page)
                $items .= '<item' . rv_attr('url', $page['url']) . rv_attr('entertime', $page['entertime'])
                    . rv_attr('title', $page['title']) . rv_attr('hasscreenviewpermission', '0')
                    . rv_attr('localleft', $index + 1 < count($pages) ? $pages[$index + 1]['entertime'] : '')
                    . rv_attr('active', $index + 1 == count($pages) ? '1' : '0') . '/>';
            $browsers .= '<browser' . rv_attr('id', $browser['id']) . rv_attr('referrer', $browser['referrer'])
                . rv_attr('searchstring', $browser['searchstring']) . rv_attr('fullname', $browser['fullname'])
                . rv_attr('email', $browser['email']) . rv_attr('company', $browser['company'])
                . rv_attr('phone', $browser['phone']) . rv_attr('ovlcontainer', '0') . rv_attr('ovlchat', '0') . '>'
                . $items . '</browser>';
        }
        // A visitor whose browsers are all closed has left.
        if ($browsers === '')
            continue;
        $visitors .= '<visitor' . rv_attr('id', $visitor['id']) . rv_attr('ip', $visitor['ip']) . rv_attr('host', $visitor['host'])
            . rv_attr('resolution', $visitor['resolution']) . rv_attr('timezoneoffset', $visitor['timezone'])
            . rv_attr('browser', $visitor['browser']) . rv_attr('ossystem', $visitor['os'])
            . rv_attr('javascript', $visitor['javascript']) . rv_attr('exittime', $visitor['last_active'])
            . rv_attr('firstactive', $visitor['first_active']) . rv_attr('visits', $visitor['visits'])
            . rv_attr('shortcountryname', $visitor['country']) . rv_attr('language', $visitor['language'])
            . rv_chat_attributes($_db, $visitor['id']) . '>'
            . $browsers . '</visitor>';
    }
    $areas['visitors'] = $visitors;
    $areas['records'] = rv_records_digest($_db);
    $areas['resources'] = rv_resources_stamp($_db);
    return $areas;
}

function rv_area($_name, $_contents)
{
    return '<' . $_name . rv_attr('h', md5($_contents)) . '>' . $_contents . '</' . $_name . '>';
}

function rv_all_hash($_areas)
{
    $hashes = '';
    foreach ($_areas as $name => $contents)
        $hashes .= $name . md5($contents);
    return md5($hashes);
}
