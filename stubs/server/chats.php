<?php
/*
 * Stand-in for the product's own server (see lib.php): the chats between a website's visitors
 * and the operators, the operators' invitations, and the server's log of an operator's session.
 * A visitor's page sends its chat request, its messages and its leaving through track.php
 * (rv_track_chat); the operator client posts its invitations, accepted chats, messages and
 * closures with the poll (rv_take_chat_posts) and gets the chats and the open invitations in
 * the visitors area (rv_chat_attributes), the visitors' messages as the posts area
 * (rv_posts_area) and its log lines as the log area (rv_log_area).
 */

function rv_create_chat_tables($_db)
{
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('log') . ' (
        id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
        operator_id VARCHAR(64) NOT NULL,
        time INT NOT NULL DEFAULT 0,
        text TEXT NOT NULL,
        delivered TINYINT NOT NULL DEFAULT 0,
        INDEX (operator_id)) DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('invitations') . ' (
        id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
        visitor_id VARCHAR(64) NOT NULL,
        browser_id VARCHAR(64) NOT NULL DEFAULT \'\',
        operator_id VARCHAR(64) NOT NULL,
        operator_name VARCHAR(128) NOT NULL DEFAULT \'\',
        text TEXT NOT NULL,
        status VARCHAR(16) NOT NULL DEFAULT \'open\',
        created INT NOT NULL DEFAULT 0,
        INDEX (visitor_id)) DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('chats') . ' (
        id VARCHAR(32) NOT NULL PRIMARY KEY,
        visitor_id VARCHAR(64) NOT NULL,
        browser_id VARCHAR(64) NOT NULL,
        name VARCHAR(128) NOT NULL DEFAULT \'\',
        status VARCHAR(16) NOT NULL DEFAULT \'waiting\',
        operators VARCHAR(255) NOT NULL DEFAULT \'\',
        created INT NOT NULL DEFAULT 0,
        INDEX (visitor_id), INDEX (browser_id)) DEFAULT CHARSET=utf8mb4');
    $_db->query('CREATE TABLE IF NOT EXISTS ' . rv_table('chat_posts') . ' (
        id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
        chat_id VARCHAR(32) NOT NULL,
        sender VARCHAR(64) NOT NULL DEFAULT \'\',
        text TEXT NOT NULL,
        time BIGINT NOT NULL DEFAULT 0,
        INDEX (chat_id)) DEFAULT CHARSET=utf8mb4');
}

/** A line of the server's log for an operator. */
function rv_log($_db, $_operatorId, $_text)
{
    rv_query($_db, 'INSERT INTO ' . rv_table('log') . ' (operator_id, time, text) VALUES (?, ?, ?)', array($_operatorId, time(), $_text));
}

/** The operator's log lines not yet delivered, as the log area (each line's text in "edited"). */
function rv_log_area($_db, $_operatorId)
{
    $rows = rv_query($_db, 'SELECT * FROM ' . rv_table('log') . ' WHERE operator_id = ? AND delivered = 0 ORDER BY id', array($_operatorId));
    if (count($rows) == 0)
        return '';
    $lines = '';
    foreach ($rows as $row) {
        $lines .= '<line' . rv_attr('time', $row['time']) . rv_attr('edited', $row['text']) . '/>';
        rv_query($_db, 'UPDATE ' . rv_table('log') . ' SET delivered = 1 WHERE id = ?', array($row['id']));
    }
    return '<log>' . $lines . '</log>';
}

/** Now in milliseconds: the time of a chat post, which the client's poll sends back (p_ext_p). */
function rv_millis()
{
    return (int)floor(microtime(true) * 1000);
}

/** The items of a post field whose items are joined by "<<>>". */
function rv_post_items($_key)
{
    $value = rv_post($_key);
    return $value === '' ? array() : explode('<<>>', $value);
}

/**
 * An element of a posted item (ChatRequest/InternMessage.ToQueueXml, values Base64): its
 * attributes and its text, or null.
 */
function rv_item_xml($_item)
{
    if (!preg_match('/^\s*<(\w+)((?:\s+\w+="[^"]*")*)\s*(?:\/>|>([^<]*)<\/\1>)\s*$/s', $_item, $m))
        return null;
    preg_match_all('/(\w+)="([^"]*)"/', $m[2], $attributes, PREG_SET_ORDER);
    $xml = array('' => isset($m[3]) ? html_entity_decode($m[3], ENT_QUOTES | ENT_XML1, 'UTF-8') : '');
    foreach ($attributes as $attribute)
        $xml[$attribute[1]] = html_entity_decode($attribute[2], ENT_QUOTES | ENT_XML1, 'UTF-8');
    return $xml;
}

function rv_item_attr($_xml, $_name)
{
    return isset($_xml[$_name]) ? (string)base64_decode($_xml[$_name]) : '';
}

/** The chat of a browser that has not ended, or null. */
function rv_open_chat($_db, $_browserId)
{
    $rows = rv_query($_db, 'SELECT * FROM ' . rv_table('chats') . ' WHERE browser_id = ? AND status <> \'closed\' ORDER BY created DESC LIMIT 1', array($_browserId));
    return count($rows) > 0 ? $rows[0] : null;
}

function rv_chat_operators($_chat)
{
    return array_values(array_filter(explode(',', $_chat['operators']), 'strlen'));
}

/**
 * What the operator client posts with a poll for the visitors: invitations (p_chat_requests),
 * withdrawn invitations (p_cancel_invitations), accepted chats (p_accepteds, browser ids),
 * chat messages (p_posts_pom / p_posts_por, the receiver a visitor's "userid~browserid") and
 * chats the operator left (p_closures_userids / p_closures_browserids).
 */
function rv_take_chat_posts($_db, $_operator)
{
    $now = time();
    foreach (rv_post_items('p_chat_requests') as $item) {
        $xml = rv_item_xml($item);
        if ($xml === null || rv_item_attr($xml, 'userid') === '')
            continue;
        rv_query($_db, 'INSERT INTO ' . rv_table('invitations') . ' (visitor_id, browser_id, operator_id, operator_name, text, created) VALUES (?, ?, ?, ?, ?, ?)',
            array(rv_item_attr($xml, 'userid'), rv_item_attr($xml, 'browserid'), $_operator['id'], $_operator['fullname'], rv_item_attr($xml, 'text'), $now));
    }
    foreach (rv_post_items('p_cancel_invitations') as $visitorId)
        rv_query($_db, 'UPDATE ' . rv_table('invitations') . ' SET status = \'cancelled\' WHERE visitor_id = ? AND status = \'open\'', array($visitorId));
    foreach (rv_post_items('p_accepteds') as $browserId) {
        $chat = rv_open_chat($_db, $browserId);
        if ($chat === null)
            continue;
        $operators = rv_chat_operators($chat);
        if (!in_array($_operator['id'], $operators))
            $operators[] = $_operator['id'];
        rv_query($_db, 'UPDATE ' . rv_table('chats') . ' SET status = \'active\', operators = ? WHERE id = ?', array(implode(',', $operators), $chat['id']));
        rv_log($_db, $_operator['id'], 'Chat ' . $chat['id'] . ' accepted');
    }
    $messages = rv_post_items('p_posts_pom');
    $receivers = rv_post_items('p_posts_por');
    foreach ($messages as $index => $item) {
        $xml = rv_item_xml($item);
        $receiver = isset($receivers[$index]) ? explode('~', $receivers[$index]) : array();
        if ($xml === null || count($receiver) != 2)
            continue;
        $chat = rv_open_chat($_db, $receiver[1]);
        if ($chat === null || !in_array($_operator['id'], rv_chat_operators($chat)))
            continue;
        rv_query($_db, 'INSERT INTO ' . rv_table('chat_posts') . ' (chat_id, sender, text, time) VALUES (?, ?, ?, ?)',
            array($chat['id'], $_operator['id'], (string)base64_decode($xml['']), rv_millis()));
    }
    foreach (rv_post_items('p_closures_browserids') as $browserId) {
        $chat = rv_open_chat($_db, $browserId);
        if ($chat === null)
            continue;
        $operators = array_values(array_diff(rv_chat_operators($chat), array($_operator['id'])));
        rv_query($_db, 'UPDATE ' . rv_table('chats') . ' SET operators = ?, status = ? WHERE id = ?',
            array(implode(',', $operators), count($operators) == 0 ? 'closed' : $chat['status'], $chat['id']));
        if (count($operators) == 0)
            rv_records_archive_chat($_db, $chat, time());
        rv_log($_db, $_operator['id'], 'Chat ' . $chat['id'] . ' left');
    }
}

/**
 * The attributes of a visitor node. For the operators' open invitation (the client's chat
 * request), while it waits for the visitor: chatrequestid, chatrequestbrowser (the open browser
 * the visitor used last, whose page shows it) and ischatrequest. For the visitor's chat that has
 * not ended: chatid, chatbrowser, chatwaiting while it waits for an operator, chatname and
 * chatmembers (the operators in it, comma-separated).
 */
function rv_chat_attributes($_db, $_visitorId)
{
    $attributes = '';
    $rows = rv_query($_db, 'SELECT i.id, b.id AS browser_id FROM ' . rv_table('invitations') . ' i JOIN ' . rv_table('browsers') . ' b ON b.visitor_id = i.visitor_id AND b.closed = 0 WHERE i.visitor_id = ? AND i.status = \'open\' ORDER BY i.id DESC, b.last_active DESC, b.created DESC LIMIT 1', array($_visitorId));
    if (count($rows) > 0)
        $attributes = rv_attr('chatrequestid', $rows[0]['id']) . rv_attr('chatrequestbrowser', $rows[0]['browser_id']) . rv_attr('ischatrequest', '1');
    $rows = rv_query($_db, 'SELECT * FROM ' . rv_table('chats') . ' WHERE visitor_id = ? AND status <> \'closed\' ORDER BY created DESC LIMIT 1', array($_visitorId));
    if (count($rows) == 0)
        return $attributes;
    $chat = $rows[0];
    return $attributes . rv_attr('chatid', $chat['id']) . rv_attr('chatbrowser', $chat['browser_id'])
        . ($chat['status'] == 'waiting' ? rv_attr('chatwaiting', '1') : '')
        . rv_attr('chatname', $chat['name']) . rv_attr('chatmembers', $chat['operators']);
}

/**
 * The visitors' messages in the chats the operator is in, newer than the time the poll sends
 * back (p_ext_p): the posts area, each post with its chat, sender ("userid~browserid"), time
 * and text; empty when there are none.
 */
function rv_posts_area($_db, $_operator)
{
    $since = rv_post('p_ext_p');
    $since = ctype_digit($since) ? $since : '0';
    $rows = rv_query($_db, 'SELECT p.*, c.visitor_id, c.browser_id, c.operators FROM ' . rv_table('chat_posts') . ' p JOIN ' . rv_table('chats') . ' c ON c.id = p.chat_id WHERE p.sender = \'\' AND p.time > ? ORDER BY p.time, p.id', array($since));
    $posts = '';
    foreach ($rows as $row)
        if (in_array($_operator['id'], explode(',', $row['operators'])))
            $posts .= '<post' . rv_attr('id', $row['id']) . rv_attr('chatid', $row['chat_id'])
                . rv_attr('from', $row['visitor_id'] . '~' . $row['browser_id']) . rv_attr('time', $row['time'])
                . rv_attr('text', $row['text']) . '/>';
    return $posts === '' ? '' : '<posts>' . $posts . '</posts>';
}

/**
 * A visitor's page (track.php): chat=1 asks for a chat (name, question), message=TEXT writes
 * into its chat, leave=1 ends its chat, decline=1 declines the open invitation. Answers what the
 * page shows: the open invitation, the chat's state and the operators' messages newer than since
 * (milliseconds).
 */
function rv_track_chat($_db, $_visitorId, $_browserId, $_leave, $_now)
{
    $chat = rv_open_chat($_db, $_browserId);
    if ($_leave) {
        if ($chat !== null)
        {
            rv_query($_db, 'UPDATE ' . rv_table('chats') . ' SET status = \'closed\' WHERE id = ?', array($chat['id']));
            rv_records_archive_chat($_db, $chat, $_now);
        }
        return array();
    }
    // The visitor declines the operators' open invitation, or accepts it by asking for a chat.
    if (rv_param('decline') == '1' || (rv_param('chat') == '1' && $chat === null))
        rv_query($_db, 'UPDATE ' . rv_table('invitations') . ' SET status = ? WHERE visitor_id = ? AND status = \'open\'', array(rv_param('decline') == '1' ? 'declined' : 'accepted', $_visitorId));
    if (rv_param('chat') == '1' && $chat === null) {
        $id = bin2hex(random_bytes(8));
        rv_query($_db, 'INSERT INTO ' . rv_table('chats') . ' (id, visitor_id, browser_id, name, created) VALUES (?, ?, ?, ?, ?)',
            array($id, $_visitorId, $_browserId, rv_param('name', 128), $_now));
        if (rv_param('question', 2048) !== '')
            rv_query($_db, 'INSERT INTO ' . rv_table('chat_posts') . ' (chat_id, sender, text, time) VALUES (?, \'\', ?, ?)', array($id, rv_param('question', 2048), rv_millis()));
        $chat = rv_open_chat($_db, $_browserId);
    }
    if (rv_param('message', 4096) !== '' && $chat !== null)
        rv_query($_db, 'INSERT INTO ' . rv_table('chat_posts') . ' (chat_id, sender, text, time) VALUES (?, \'\', ?, ?)', array($chat['id'], rv_param('message', 4096), rv_millis()));

    $answer = array();
    $invitation = rv_query($_db, 'SELECT operator_id, operator_name, text FROM ' . rv_table('invitations') . ' WHERE visitor_id = ? AND status = \'open\' ORDER BY id DESC LIMIT 1', array($_visitorId));
    if (count($invitation) > 0)
        $answer['invitation'] = $invitation[0];
    if ($chat !== null) {
        $since = ctype_digit(rv_param('since')) ? rv_param('since') : '0';
        $answer['chat'] = array('id' => $chat['id'], 'status' => $chat['status'], 'operators' => rv_chat_operators($chat),
            'posts' => rv_query($_db, 'SELECT sender, text, time FROM ' . rv_table('chat_posts') . ' WHERE chat_id = ? AND sender <> \'\' AND time > ? ORDER BY time, id', array($chat['id'], $since)));
    }
    return $answer;
}
