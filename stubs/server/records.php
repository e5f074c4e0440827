<?php
/*
 * Stand-in for the product's server's records of a website's visitors that the operator client
 * lists: offline messages, archived chats, ratings, and the filters (blocked senders) operators
 * set. Website pages enter them through the tracking calls (track.php, e.g. by curl):
 *   track.php?vid=v1&message=TEXT&name=..&email=..&company=..&group=..   an offline message
 *   track.php?vid=v1&chat=TEXT[&from=NAME]                               a line of the visitor's chat
 *   track.php?vid=v1&chatend=1                                           the chat ends (archived)
 *   track.php?vid=v1&rating=1..5[&comment=..][&chatid=..][&ticketid=..]  a rating
 * The poll (Listen) takes what the client posts about them (message status, filters) and answers
 * with the areas offlinemessages, archive and ratings in the form the client's readers read
 * (OfflineMessage, Archive.AddVisitorGroup, Feedback); all values Base64.
 */

function rv_records_create_tables($_db)
{
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('offline_messages') . ' (
        id VARCHAR(64) NOT NULL PRIMARY KEY,
        visitor_id VARCHAR(64) NOT NULL DEFAULT \'\',
        fullname VARCHAR(128) NOT NULL DEFAULT \'\',
        email VARCHAR(128) NOT NULL DEFAULT \'\',
        company VARCHAR(128) NOT NULL DEFAULT \'\',
        group_id VARCHAR(64) NOT NULL DEFAULT \'\',
        ip VARCHAR(64) NOT NULL DEFAULT \'\',
        text TEXT NOT NULL,
        created INT NOT NULL DEFAULT 0,
        status TINYINT NOT NULL DEFAULT 0,
        editor VARCHAR(128) NOT NULL DEFAULT \'\',
        changed INT NOT NULL DEFAULT 0) DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('archive_chats') . ' (
        id VARCHAR(64) NOT NULL PRIMARY KEY,
        visitor_id VARCHAR(64) NOT NULL DEFAULT \'\',
        group_id VARCHAR(64) NOT NULL DEFAULT \'\',
        fullname VARCHAR(128) NOT NULL DEFAULT \'\',
        email VARCHAR(128) NOT NULL DEFAULT \'\',
        company VARCHAR(128) NOT NULL DEFAULT \'\',
        phone VARCHAR(64) NOT NULL DEFAULT \'\',
        ip VARCHAR(64) NOT NULL DEFAULT \'\',
        host VARCHAR(255) NOT NULL DEFAULT \'\',
        language VARCHAR(16) NOT NULL DEFAULT \'\',
        country VARCHAR(8) NOT NULL DEFAULT \'\',
        started INT NOT NULL DEFAULT 0,
        ended INT NOT NULL DEFAULT 0,
        plaintext MEDIUMTEXT NOT NULL,
        INDEX (visitor_id)) DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('ratings') . ' (
        id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
        visitor_id VARCHAR(64) NOT NULL DEFAULT \'\',
        chat_id VARCHAR(64) NOT NULL DEFAULT \'\',
        ticket_id VARCHAR(64) NOT NULL DEFAULT \'\',
        operator_id VARCHAR(64) NOT NULL DEFAULT \'\',
        group_id VARCHAR(64) NOT NULL DEFAULT \'\',
        fullname VARCHAR(128) NOT NULL DEFAULT \'\',
        email VARCHAR(128) NOT NULL DEFAULT \'\',
        company VARCHAR(128) NOT NULL DEFAULT \'\',
        phone VARCHAR(64) NOT NULL DEFAULT \'\',
        rating VARCHAR(8) NOT NULL DEFAULT \'\',
        comment TEXT NOT NULL,
        created INT NOT NULL DEFAULT 0) DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('filters') . ' (
        id VARCHAR(64) NOT NULL PRIMARY KEY,
        name VARCHAR(128) NOT NULL DEFAULT \'\',
        ip VARCHAR(64) NOT NULL DEFAULT \'\',
        user_id VARCHAR(64) NOT NULL DEFAULT \'\',
        active_ip VARCHAR(8) NOT NULL DEFAULT \'\',
        active_user_id VARCHAR(8) NOT NULL DEFAULT \'\',
        active VARCHAR(8) NOT NULL DEFAULT \'\',
        action VARCHAR(16) NOT NULL DEFAULT \'\',
        creator VARCHAR(64) NOT NULL DEFAULT \'\',
        created INT NOT NULL DEFAULT 0,
        expires INT NOT NULL DEFAULT 0) DEFAULT CHARSET=utf8mb4');
}

/** The parts of a posted list (split by the client's partial splitter). */
function rv_records_list($_key)
{
    $value = rv_post($_key);
    return $value === '' ? array() : explode('<<>>', $value);
}

/** The end time the client posted for a list: what it holds ends there ('' or 0: nothing). */
function rv_records_since($_key)
{
    $value = rv_post($_key);
    return ctype_digit($value) ? (int)$value : 0;
}

/**
 * A poll's posts: the offline messages' new status and the filters (blocks) the client sends.
 */
function rv_records_take($_db, $_now)
{
    $ids = rv_records_list('p_om_ids');
    $statuses = rv_records_list('p_om_statuses');
    $editors = rv_records_list('p_om_editors');
    foreach ($ids as $i => $id)
        if (isset($statuses[$i]) && in_array($statuses[$i], array('1', '2'), true))
            rv_query($_db, 'UPDATE ' . rv_table('offline_messages') . ' SET status = ?, editor = ?, changed = ? WHERE id = ?',
                array($statuses[$i], rv_cut(isset($editors[$i]) ? $editors[$i] : '', 128), $_now, $id));

    $filterIds = rv_records_list('p_filters_filterids');
    $fields = array('name' => 'p_filters_filternames', 'ip' => 'p_filters_ips', 'user_id' => 'p_filters_userids',
        'active_ip' => 'p_filters_activeipaddresses', 'active_user_id' => 'p_filters_activeuserids',
        'active' => 'p_filters_activestates', 'action' => 'p_filters_actiontypes', 'creator' => 'p_filters_creators',
        'created' => 'p_filters_createds', 'expires' => 'p_filters_expiredates');
    $lists = array();
    foreach ($fields as $column => $key)
        $lists[$column] = rv_records_list($key);
    foreach ($filterIds as $i => $id) {
        $values = array($id);
        foreach ($lists as $column => $list)
            $values[] = isset($list[$i]) ? $list[$i] : '';
        rv_query($_db, 'REPLACE INTO ' . rv_table('filters') . ' (id, ' . implode(', ', array_keys($fields)) . ') VALUES (?' . str_repeat(', ?', count($fields)) . ')', $values);
    }

}

/**
 * What the poll's hashcode of all data covers of the records: their counts and newest times.
 */
function rv_records_digest($_db)
{
    $m = rv_query($_db, 'SELECT COUNT(*) AS n, COALESCE(MAX(created), 0) AS c, COALESCE(MAX(changed), 0) AS s FROM ' . rv_table('offline_messages'))[0];
    $a = rv_query($_db, 'SELECT COUNT(*) AS n, COALESCE(MAX(ended), 0) AS e FROM ' . rv_table('archive_chats') . ' WHERE ended > 0')[0];
    $r = rv_query($_db, 'SELECT COUNT(*) AS n, COALESCE(MAX(id), 0) AS i FROM ' . rv_table('ratings'))[0];
    return implode('.', array($m['n'], $m['c'], $m['s'], $a['n'], $a['e'], $r['n'], $r['i']));
}

/**
 * The offline messages and archived chats that came after the end times the client posted
 * (p_ext_me, p_ext_ce); the poll asks for them when its hashcode of all data is an old one.
 */
function rv_records_changes($_db)
{
    $serverId = rv_stored_setting($_db, 'server_id');
    $body = '';
    // Offline messages created after the client's end time (the newest time it was sent: each
    // message's time is one no time sent before has, rv_records_track), and the status of those
    // taken or closed since then (the same second again, as more may have come in it).
    $since = rv_records_since('p_ext_me');
    $messages = '';
    foreach (rv_query($_db, 'SELECT * FROM ' . rv_table('offline_messages') . ' WHERE created > ? ORDER BY created, id', array($since)) as $m)
        $messages .= '<val' . rv_attr('i', $m['id']) . rv_attr('ct', $m['created']) . rv_attr('uid', $m['visitor_id'])
            . rv_attr('n', $m['fullname']) . rv_attr('e', $m['email']) . rv_attr('c', $m['company']) . rv_attr('g', $m['group_id'])
            . rv_attr('ip', $m['ip']) . rv_attr('sid', $serverId) . rv_attr('ed', $m['editor']) . rv_attr('st', $m['status']) . '>'
            . base64_encode($m['text']) . '</val>';
    foreach (rv_query($_db, 'SELECT * FROM ' . rv_table('offline_messages') . ' WHERE status > 0 AND changed >= ? ORDER BY changed, id', array($since)) as $m)
        $messages .= '<status' . rv_attr('id', $m['id']) . rv_attr('st', $m['status']) . rv_attr('ed', $m['editor']) . rv_attr('ti', $m['changed']) . '/>';
    if ($messages !== '')
        $body .= '<offlinemessages>' . $messages . '</offlinemessages>';

    // Chats that ended after the client's archive end time (each chat's end is one no end sent
    // before has, rv_records_archive_chat).
    $chats = '';
    foreach (rv_query($_db, 'SELECT * FROM ' . rv_table('archive_chats') . ' WHERE ended > ? ORDER BY ended, id', array(rv_records_since('p_ext_ce'))) as $c) {
        $html = '';
        foreach (explode("\n", $c['plaintext']) as $line)
            $html .= '<p>' . htmlspecialchars($line, ENT_QUOTES, 'UTF-8') . '</p>';
        $chats .= '<chat' . rv_attr('cid', $c['id']) . rv_attr('rt', $c['started']) . rv_attr('et', $c['ended']) . rv_attr('area', '')
            . rv_attr('vcid', '') . rv_attr('wt', '0') . rv_attr('sr', '0') . rv_attr('er', '0') . rv_attr('uid', $c['visitor_id'])
            . rv_attr('ln', strtoupper($c['language'])) . rv_attr('cc', strtoupper($c['country'])) . rv_attr('style', 'html')
            . rv_attr('isid', $c['id']) . rv_attr('group', $c['group_id']) . rv_attr('name', $c['fullname'])
            . rv_attr('company', $c['company']) . rv_attr('phone', $c['phone']) . rv_attr('email', $c['email'])
            . rv_attr('ip', $c['ip']) . rv_attr('host', $c['host']) . rv_attr('cback', '0') . rv_attr('iso', $c['language'])
            . rv_attr('lt', $c['ended']) . rv_attr('se', $c['ended']) . '>'
            . '<chat>' . base64_encode($html) . '</chat><plaintext>' . base64_encode($c['plaintext']) . '</plaintext></chat>';
    }
    if ($chats !== '')
        $body .= '<archive>' . $chats . '</archive>';
    return $body;
}

/** The rating criteria of the site configuration (criteria nodes, plain): the rating as stars, the comment as text. */
function rv_records_criteria()
{
    return '<criteria id="rating" type="Rating" title="Rating"/><criteria id="comment" type="Text" title="Comment"/>';
}

/**
 * The ratings page the client asks for (Feedbacks.AddDemandKeys), whatever the hashcodes.
 */
function rv_records_ratings($_db)
{
    $body = '';

    // The ratings page the client asks for (Feedbacks.AddDemandKeys): page limit[0] of the
    // ratings that match evalfilter, sorted by sorderby/sorder; none when the client's data
    // time fd is still the current one.
    if (isset($_POST['limit']) && is_array($_POST['limit'])) {
        $stamp = rv_query($_db, 'SELECT COUNT(*) AS n, COALESCE(MAX(id), 0) AS m FROM ' . rv_table('ratings'));
        $dataTime = $stamp[0]['n'] . '.' . $stamp[0]['m'];
        if (rv_post('fd') !== $dataTime) {
            $loads = 20;
            $page = max(1, (int)$_POST['limit'][0]);
            $where = '';
            $params = array();
            if (rv_post('evalfilter') !== '') {
                $where = ' WHERE CONCAT(fullname, \' \', email, \' \', company, \' \', comment) LIKE ?';
                $params[] = '%' . rv_post('evalfilter') . '%';
            }
            $columns = array('time' => 'created', 'operator' => 'operator_id', 'group' => 'group_id', 'name' => 'fullname', 'email' => 'email', 'company' => 'company', 'phone' => 'phone');
            $order = isset($columns[rv_post('sorderby')]) ? $columns[rv_post('sorderby')] : 'created';
            $order .= rv_post('sorder') === 'desc' ? ' DESC' : ' ASC';
            $total = rv_query($_db, 'SELECT COUNT(*) AS n FROM ' . rv_table('ratings'))[0]['n'];
            $filtered = rv_query($_db, 'SELECT COUNT(*) AS n FROM ' . rv_table('ratings') . $where, $params)[0]['n'];
            $rows = rv_query($_db, 'SELECT * FROM ' . rv_table('ratings') . $where . ' ORDER BY ' . $order . ', id LIMIT ' . $loads . ' OFFSET ' . (($page - 1) * $loads), $params);
            $ratings = '';
            foreach ($rows as $r)
                $ratings .= '<val' . rv_attr('i', $r['id']) . rv_attr('cr', $r['created']) . rv_attr('oid', $r['operator_id'])
                    . rv_attr('gid', $r['group_id']) . rv_attr('cid', $r['chat_id']) . rv_attr('tid', $r['ticket_id'])
                    . rv_attr('uid', $r['visitor_id']) . rv_attr('n', $r['fullname']) . rv_attr('e', $r['email'])
                    . rv_attr('c', $r['company']) . rv_attr('p', $r['phone']) . '>'
                    . '<c' . rv_attr('i', 'rating') . '>' . base64_encode($r['rating']) . '</c>'
                    . '<c' . rv_attr('i', 'comment') . '>' . base64_encode($r['comment']) . '</c></val>';
            $body .= '<ratings><page' . rv_attr('dt', $dataTime) . rv_attr('f', $filtered) . rv_attr('t', $total) . rv_attr('l', $loads) . '>'
                . $ratings . '</page></ratings>';
        }
    }
    return $body;
}

/**
 * Archives a chat that has ended (chats.php): its visitor, the e-mail, company and phone its
 * browser gave, times and its messages as plain text, the visitor's lines under the chat's name,
 * the operators' under their ids.
 */
function rv_records_archive_chat($_db, $_chat, $_now)
{
    $visitor = rv_query($_db, 'SELECT * FROM ' . rv_table('visitors') . ' WHERE id = ?', array($_chat['visitor_id']));
    $lines = array();
    foreach (rv_query($_db, 'SELECT sender, text FROM ' . rv_table('chat_posts') . ' WHERE chat_id = ? ORDER BY time, id', array($_chat['id'])) as $post)
        $lines[] = ($post['sender'] === '' ? $_chat['name'] : $post['sender']) . ': ' . $post['text'];
    $ip = count($visitor) > 0 ? $visitor[0]['ip'] : '';
    $browser = rv_query($_db, 'SELECT email, company, phone FROM ' . rv_table('browsers') . ' WHERE id = ?', array($_chat['browser_id']));
    $browser = count($browser) > 0 ? $browser[0] : array('email' => '', 'company' => '', 'phone' => '');
    // Its end follows every archived chat's end a poll may have sent (the end time p_ext_ce the
    // client sends back): one in the same second takes the next.
    $last = rv_query($_db, 'SELECT COALESCE(MAX(ended), 0) AS e FROM ' . rv_table('archive_chats'))[0]['e'];
    rv_query($_db, 'INSERT IGNORE INTO ' . rv_table('archive_chats') . ' (id, visitor_id, fullname, email, company, phone, ip, host, language, country, started, ended, plaintext) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)',
        array($_chat['id'], $_chat['visitor_id'], $_chat['name'], $browser['email'], $browser['company'], $browser['phone'], $ip, count($visitor) > 0 ? $visitor[0]['host'] : $ip, count($visitor) > 0 ? $visitor[0]['language'] : '',
            count($visitor) > 0 ? $visitor[0]['country'] : '', $_chat['created'], max($_now, $last + 1), implode("\n", $lines)));
}

/**
 * A tracking call that leaves an offline message (offline=1) or a rating; false for other
 * tracking calls. Answers JSON with the visitor and the record's id.
 */
function rv_records_track($_db, $_visitorId, $_now)
{
    $visitor = rv_query($_db, 'SELECT * FROM ' . rv_table('visitors') . ' WHERE id = ?', array($_visitorId));
    $ip = count($visitor) > 0 ? $visitor[0]['ip'] : $_SERVER['REMOTE_ADDR'];
    $answer = array('vid' => $_visitorId);
    if (rv_param('offline') == '1' && rv_param('message', 4000) !== '') {
        $answer['message'] = bin2hex(random_bytes(8));
        // Its time follows every message's and status change's time a poll may have sent (the
        // end time p_ext_me the client sends back): one in the same second takes the next.
        $last = rv_query($_db, 'SELECT GREATEST(COALESCE(MAX(created), 0), COALESCE(MAX(changed), 0)) AS t FROM ' . rv_table('offline_messages'))[0]['t'];
        rv_query($_db, 'INSERT INTO ' . rv_table('offline_messages') . ' (id, visitor_id, fullname, email, company, group_id, ip, text, created) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)',
            array($answer['message'], $_visitorId, rv_param('name', 128), rv_param('email', 128), rv_param('company', 128), rv_param('group', 64), $ip, rv_param('message', 4000), max($_now, $last + 1)));
    } elseif (rv_param('rating', 8) !== '') {
        rv_query($_db, 'INSERT INTO ' . rv_table('ratings') . ' (visitor_id, chat_id, ticket_id, operator_id, group_id, fullname, email, company, phone, rating, comment, created) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)',
            array($_visitorId, rv_param('chatid', 64), rv_param('ticketid', 64), rv_param('operator', 64), rv_param('group', 64), rv_param('name', 128),
                rv_param('email', 128), rv_param('company', 128), rv_param('phone', 64), rv_param('rating', 8), rv_param('comment', 4000), $_now));
        $answer['rating'] = $_db->insert_id;
    } else
        return false;
    header('Content-Type: application/json; charset=UTF-8');
    echo json_encode($answer);
    return true;
}
