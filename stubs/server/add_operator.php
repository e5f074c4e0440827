<?php
/*
 * Part of the stand-in for the product's server (see index.php): adds an operator to its
 * operators table, or resets an existing one (password, rights, flags; logged off).
 *   php stubs/server/add_operator.php ID PASSWORD [LEVEL] [ACTIVE] [PASSWORD_CHANGE] [FULLNAME] [GROUPS] [PERMISSIONS]
 * LEVEL 1 = administrator, 0 = operator (default); ACTIVE 1/0 (default 1); PASSWORD_CHANGE 1 makes
 * the next logon ask for a new password; GROUPS: comma-separated group ids (created when missing);
 * PERMISSIONS: comma-separated rules as User.GetPermissionString writes them (message_rule=2,...;
 * none by default), sent with the logon.
 */

if (PHP_SAPI !== 'cli')
    exit(1);
require __DIR__ . '/lib.php';

if ($argc < 3) {
    fwrite(STDERR, "usage: php add_operator.php ID PASSWORD [LEVEL] [ACTIVE] [PASSWORD_CHANGE] [FULLNAME] [GROUPS] [PERMISSIONS]\n");
    exit(2);
}
$db = rv_db();
if ($db === null) {
    fwrite(STDERR, "no database: check the db_* settings of the configuration file\n");
    exit(1);
}
$id = $argv[1];
$level = isset($argv[3]) ? (int)$argv[3] : 0;
$active = isset($argv[4]) ? (int)$argv[4] : 1;
$change = isset($argv[5]) ? (int)$argv[5] : 0;
$fullname = isset($argv[6]) ? $argv[6] : $id;
$groups = isset($argv[7]) ? $argv[7] : '';
rv_query($db, 'REPLACE INTO ' . rv_table('operators') . ' (id, password, fullname, level, group_ids, active, password_change, status, logged_on) VALUES (?, ?, ?, ?, ?, ?, ?, 2, 0)',
    array($id, md5($argv[2]), $fullname, $level, $groups, $active, $change));
rv_query($db, 'REPLACE INTO ' . rv_table('operator_permissions') . ' (operator_id, rules) VALUES (?, ?)',
    array($id, isset($argv[8]) ? implode("\r\n", explode(',', $argv[8])) : ''));
foreach (array_filter(explode(',', $groups)) as $group)
    rv_query($db, 'INSERT IGNORE INTO ' . rv_table('operator_groups') . ' (id, name) VALUES (?, ?)', array($group, $group));
echo "operator $id stored\n";
