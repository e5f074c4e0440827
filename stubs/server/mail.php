<?php
/*
 * Part of the stand-in for the product's server (see index.php): the mail accounts of a site and
 * their test (TestEmailAccount). SetConfiguration's p_email_N (query strings: id, kind out|in,
 * email, host, port, user, password) are kept in MariaDB; the test of an account (p "server" =
 * its id) connects to the host and port it names and speaks SMTP (out: greeting 220, EHLO,
 * AUTH LOGIN when a user is set) or POP3 (in: +OK, USER, PASS), no mail is sent. Code 1 when the
 * account answers so, else code 0 with the reason in emailMessage (Base64). The administration's
 * logon gets them back in its site node.
 */

function rv_mail_table($_db)
{
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('mail_accounts') . ' (
        id VARCHAR(64) NOT NULL PRIMARY KEY, kind VARCHAR(8) NOT NULL, email VARCHAR(255) NOT NULL,
        host VARCHAR(255) NOT NULL, port INT NOT NULL, user VARCHAR(255) NOT NULL, password VARCHAR(255) NOT NULL
    ) DEFAULT CHARSET=utf8mb4');
}

/** Keeps the mail accounts a SetConfiguration post names; the site's others are removed. */
function rv_store_mail_accounts($_db)
{
    rv_mail_table($_db);
    rv_query($_db, 'DELETE FROM ' . rv_table('mail_accounts'));
    for ($i = 0; isset($_POST['p_email_' . $i]); $i++) {
        parse_str(rv_post('p_email_' . $i), $account);
        rv_query($_db, 'INSERT INTO ' . rv_table('mail_accounts') . ' (id, kind, email, host, port, user, password) VALUES (?, ?, ?, ?, ?, ?, ?)',
            array((string)@$account['id'], @$account['kind'] === 'in' ? 'in' : 'out', (string)@$account['email'], (string)@$account['host'],
                (int)@$account['port'], (string)@$account['user'], (string)@$account['password']));
    }
}

/** The mail accounts as the server administration's logon lists them (email nodes, plain attributes). */
function rv_listed_mail_accounts($_db)
{
    rv_mail_table($_db);
    $nodes = '';
    foreach (rv_query($_db, 'SELECT * FROM ' . rv_table('mail_accounts') . ' ORDER BY kind DESC, id') as $account) {
        $nodes .= '<email';
        foreach (array('id', 'kind', 'email', 'host', 'port', 'user', 'password') as $field)
            $nodes .= rv_plain_attr($field, $account[$field]);
        $nodes .= '/>';
    }
    return $nodes;
}

function rv_mail_failed($_message)
{
    rv_answer(0, '<emailMessage>' . base64_encode($_message) . '</emailMessage>');
}

/** One reply of the mail server (SMTP's continued lines read to the last); false when it closed. */
function rv_mail_reply($_socket)
{
    $reply = '';
    while (($line = fgets($_socket, 1024)) !== false) {
        $reply .= $line;
        if (!preg_match('/^\d{3}-/', $line))
            break;
    }
    return $reply === '' ? false : $reply;
}

function rv_mail_expect($_socket, $_send, $_expect, $_what)
{
    if ($_send !== null)
        fwrite($_socket, $_send . "\r\n");
    $reply = rv_mail_reply($_socket);
    if ($reply === false || strpos($reply, $_expect) !== 0)
        rv_mail_failed($_what . ': ' . ($reply === false ? 'no answer' : trim($reply)));
}

function rv_test_email_account()
{
    $db = rv_db();
    if ($db === null)
        rv_answer(RV_DB);
    $operator = rv_authenticate($db);
    if ((int)$operator['level'] != 1)
        rv_answer(RV_ONLY_ADMIN);
    rv_mail_table($db);
    $rows = rv_query($db, 'SELECT * FROM ' . rv_table('mail_accounts') . ' WHERE id = ?', array(rv_post('server')));
    if (count($rows) == 0)
        rv_mail_failed('no such account: ' . rv_post('server'));
    $account = $rows[0];
    if (!filter_var($account['email'], FILTER_VALIDATE_EMAIL))
        rv_mail_failed('not an e-mail address: ' . $account['email']);
    $socket = @fsockopen($account['host'], (int)$account['port'], $errno, $error, 5);
    if ($socket === false)
        rv_mail_failed($account['host'] . ':' . $account['port'] . ': ' . $error);
    stream_set_timeout($socket, 5);
    if ($account['kind'] === 'in') {
        rv_mail_expect($socket, null, '+OK', 'greeting');
        rv_mail_expect($socket, 'USER ' . $account['user'], '+OK', 'USER');
        rv_mail_expect($socket, 'PASS ' . $account['password'], '+OK', 'PASS');
    } else {
        rv_mail_expect($socket, null, '220', 'greeting');
        rv_mail_expect($socket, 'EHLO rennovo.stand-in', '250', 'EHLO');
        if ($account['user'] !== '') {
            rv_mail_expect($socket, 'AUTH LOGIN', '334', 'AUTH LOGIN');
            rv_mail_expect($socket, base64_encode($account['user']), '334', 'user');
            rv_mail_expect($socket, base64_encode($account['password']), '235', 'password');
        }
    }
    fwrite($socket, "QUIT\r\n");
    fclose($socket);
    rv_answer(RV_SUCCEEDED);
}
