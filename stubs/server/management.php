<?php
/*
 * Part of the stand-in for the product's server (see index.php): what the server
 * administration's user management posts (SetManagement). The operators and groups it sends
 * (p_operator_N, p_group_N, each a query string) replace the server's: operators and groups not
 * sent are removed, an operator sent without a password keeps the stored one, a new one needs one.
 * Only an administrator may post it, and the posting administrator is never removed.
 * ListOrganizationalUnits: the images of the server's banner folder (name, data; Base64) that the
 * link generator offers.
 */

function rv_list_images()
{
    $db = rv_db();
    if ($db === null)
        rv_answer(RV_DB);
    rv_authenticate($db);
    $images = '';
    foreach (glob(__DIR__ . '/banner/*.png') ?: array() as $file)
        $images .= '<image' . rv_attr('name', basename($file)) . rv_attr('data', base64_encode(file_get_contents($file))) . '/>';
    rv_answer(RV_SUCCEEDED, '<images>' . $images . '</images>');
}

function rv_set_management()
{
    $db = rv_db();
    if ($db === null)
        rv_answer(RV_DB);
    $admin = rv_authenticate($db);
    if ((int)$admin['level'] != 1)
        rv_answer(RV_ONLY_ADMIN);
    $groups = array();
    for ($i = 0; isset($_POST['p_group_' . $i]); $i++) {
        parse_str(rv_post('p_group_' . $i), $group);
        if ((string)@$group['id'] === '')
            continue;
        $groups[] = (string)$group['id'];
        rv_query($db, 'REPLACE INTO ' . rv_table('operator_groups') . ' (id, name, email) VALUES (?, ?, ?)',
            array((string)$group['id'], (string)@$group['name'], (string)@$group['email']));
    }
    $operators = array($admin['id']);
    for ($i = 0; isset($_POST['p_operator_' . $i]); $i++) {
        parse_str(rv_post('p_operator_' . $i), $operator);
        $id = (string)@$operator['id'];
        $password = strtolower((string)@$operator['password']);
        if ($id === '')
            continue;
        $stored = rv_query($db, 'SELECT * FROM ' . rv_table('operators') . ' WHERE id = ?', array($id));
        if (count($stored) == 0) {
            if (!preg_match('/^[0-9a-f]{32}$/', $password))
                rv_fail(400, 'RennoVo server: a new operator needs a password');
            rv_query($db, 'INSERT INTO ' . rv_table('operators') . ' (id, password, fullname, email, description, level, group_ids, active, password_change, status, logged_on) VALUES (?, ?, ?, ?, ?, ?, ?, 1, 0, 2, 0)',
                array($id, $password, (string)@$operator['fullname'], (string)@$operator['email'], (string)@$operator['description'], (int)@$operator['level'], (string)@$operator['groups']));
        } else {
            rv_query($db, 'UPDATE ' . rv_table('operators') . ' SET password = ?, fullname = ?, email = ?, description = ?, level = ?, group_ids = ? WHERE id = ?',
                array($password === '' ? $stored[0]['password'] : $password, (string)@$operator['fullname'], (string)@$operator['email'], (string)@$operator['description'],
                    $id === $admin['id'] ? 1 : (int)@$operator['level'], (string)@$operator['groups'], $id));
        }
        $operators[] = $id;
    }
    foreach (rv_query($db, 'SELECT id FROM ' . rv_table('operators')) as $row)
        if (!in_array($row['id'], $operators, true))
            rv_query($db, 'DELETE FROM ' . rv_table('operators') . ' WHERE id = ?', array($row['id']));
    foreach (rv_query($db, 'SELECT id FROM ' . rv_table('operator_groups')) as $row)
        if (!in_array($row['id'], $groups, true))
            rv_query($db, 'DELETE FROM ' . rv_table('operator_groups') . ' WHERE id = ?', array($row['id']));
    rv_answer(RV_SUCCEEDED);
}
