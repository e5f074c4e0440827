<?php
/*
 * Part of the stand-in for the product's server (see index.php): what the server administration
 * posts while it sets up a server. DatabaseTest connects to the database the post names,
 * CreateTables makes the server's tables there, SetConfiguration takes the configuration file
 * (as PhpConfig.CreatePHP writes it, Base64 encoded) with the first operators and groups. A server
 * whose own configuration reaches no database yet is being installed and takes these posts from
 * its installer; an installed server takes them from an administrator only.
 */

/** Ends with the code unless the post may set the server up. */
function rv_admin_authorize()
{
    $db = rv_db();
    if ($db === null)
        return;
    $operator = rv_authenticate($db);
    if ((int)$operator['level'] != 1)
        rv_answer(RV_ONLY_ADMIN);
}

/** The database the post names (p_db_host, p_db_user, p_db_pass, p_db_name), or null. */
function rv_posted_db()
{
    mysqli_report(MYSQLI_REPORT_ERROR | MYSQLI_REPORT_STRICT);
    try {
        $host = rv_post('p_db_host');
        $port = 3306;
        if (preg_match('/^(.*):(\d+)$/', $host, $m)) {
            $host = $m[1];
            $port = (int)$m[2];
        }
        $db = new mysqli($host, rv_post('p_db_user'), rv_post('p_db_pass'), rv_post('p_db_name'), $port);
        $db->set_charset('utf8mb4');
        return $db;
    } catch (Throwable $e) {
        error_log('rennovo stand-in: database test: ' . $e->getMessage());
        return null;
    }
}

function rv_database_test()
{
    rv_admin_authorize();
    rv_answer(rv_posted_db() === null ? RV_DB : RV_SUCCEEDED);
}

function rv_create_tables_posted()
{
    rv_admin_authorize();
    $db = rv_posted_db();
    if ($db === null)
        rv_answer(RV_DB);
    rv_config(array('db_pre' => rv_post('p_db_pre')));
    try {
        rv_create_tables($db);
    } catch (Throwable $e) {
        error_log('rennovo stand-in: create tables: ' . $e->getMessage());
        rv_answer(RV_DB);
    }
    rv_answer(RV_SUCCEEDED);
}

function rv_set_configuration()
{
    rv_admin_authorize();
    $text = base64_decode(rv_post('p_configuration'), true);
    if ($text === false || strpos($text, '<?php') !== 0)
        rv_fail(400, 'RennoVo server: post the configuration file');
    $settings = array();
    if (preg_match_all('/\$_CONFIG\[\'([A-Za-z0-9_]+)\'\] = \'(.*)\';/', $text, $matches, PREG_SET_ORDER))
        foreach ($matches as $match)
            $settings[$match[1]] = $match[2];
    // The file is written anew from the settings alone (values escaped), never as posted.
    $file = getenv('RENNOVO_SERVER_CONFIG');
    if ($file === false || $file === '')
        $file = __DIR__ . '/config.inc.php';
    $lines = "<?php\n";
    foreach ($settings as $key => $value)
        $lines .= '$_CONFIG[\'' . $key . '\'] = \'' . addcslashes(stripslashes($value), "\\'") . "';\n";
    if (file_put_contents($file, $lines . "?>\n") === false)
        rv_answer(RV_CHMOD);
    rv_config(array_map('stripslashes', $settings));
    $db = rv_db();
    if ($db === null)
        rv_answer(RV_DB);
    for ($i = 0; isset($_POST['p_group_' . $i]); $i++) {
        parse_str(rv_post('p_group_' . $i), $group);
        rv_query($db, 'REPLACE INTO ' . rv_table('operator_groups') . ' (id, name, email) VALUES (?, ?, ?)',
            array((string)@$group['id'], (string)@$group['name'], (string)@$group['email']));
    }
    for ($i = 0; isset($_POST['p_operator_' . $i]); $i++) {
        parse_str(rv_post('p_operator_' . $i), $operator);
        // an operator sent without a password (as the server listed it) keeps the stored one
        $password = strtolower((string)@$operator['password']);
        $stored = rv_query($db, 'SELECT password FROM ' . rv_table('operators') . ' WHERE id = ?', array((string)@$operator['id']));
        if ($password === '' && count($stored) > 0)
            $password = $stored[0]['password'];
        rv_query($db, 'REPLACE INTO ' . rv_table('operators') . ' (id, password, fullname, email, level, group_ids, active, password_change, status, logged_on) VALUES (?, ?, ?, ?, ?, ?, 1, 0, 2, 0)',
            array((string)@$operator['id'], $password, (string)@$operator['fullname'], (string)@$operator['email'], (int)@$operator['level'], (string)@$operator['groups']));
    }
    rv_store_mail_accounts($db);
    rv_answer(RV_SUCCEEDED);
}
